/*
 * Runs a single Windows CE form with three tabs: converting capacitor values between units,
 * decoding resistor colour bands, and looking up transistors in an eSQL database. The constructor
 * opens the database and builds the results table before the form is shown, and Formulario_Load
 * removes the transistor tab if that failed. On the resistor tab, each band's chosen colour is
 * stored only as its button's BackColor, and btCalcular_Click reads those colours back into
 * digits, a multiplier and a tolerance, which formato then writes in Ohm, KOhm or MOhm. On the
 * capacitor tab, comboTipo_SelectedIndexChanged fills the value and unit lists, and
 * btConvertir_Click parses the value and writes it in five units. The transistor search fills
 * tabla, which dataTrans shows through vista, and btVer_Click opens a Transistor window for the
 * chosen package.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Electronica
{
	/// <summary>
	/// Descripción breve de Formulario.
	/// </summary>
	public class Formulario : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu menuPrincipal;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabCondensadores;
		private System.Windows.Forms.TabPage tabResistencia;
		private System.Windows.Forms.TabPage tabTransistor;
		private System.Windows.Forms.Label lbValor;
		private System.Windows.Forms.ComboBox comboValores;
		private System.Windows.Forms.ComboBox comboTipo;
		private System.Windows.Forms.Label lbTipo;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ComboBox comboUnidad;
		private System.Windows.Forms.Label lbUnidad;
		private System.Windows.Forms.Label lbPico;
		private System.Windows.Forms.Label lbMicro;
		private System.Windows.Forms.Label lbMili;
		private System.Windows.Forms.Label lbFaradio;
		private System.Windows.Forms.Button btConvertir;
		private System.Windows.Forms.Label lbNano;
		private System.Windows.Forms.PictureBox picResis;
		/// <summary>
		/// bt1, bt2, bt3, bt4 and btT hold no value of their own: each band's chosen colour is
		/// stored as the button's BackColor and read back by btCalcular_Click, so the Color a click
		/// handler sets must be the very one btCalcular_Click compares against (grey, for example,
		/// is stored and compared as DarkGray).
		/// </summary>
		private System.Windows.Forms.Button bt1;
		private System.Windows.Forms.Panel panelValores;
		private System.Windows.Forms.RadioButton radNegro;
		private System.Windows.Forms.RadioButton radMarron;
		private System.Windows.Forms.RadioButton radRojo;
		private System.Windows.Forms.RadioButton radNaranja;
		private System.Windows.Forms.RadioButton radAmarillo;
		private System.Windows.Forms.RadioButton radVerde;
		private System.Windows.Forms.RadioButton radPlata;
		private System.Windows.Forms.RadioButton radBlanco;
		private System.Windows.Forms.RadioButton radGris;
		private System.Windows.Forms.RadioButton radVioleta;
		private System.Windows.Forms.RadioButton radAzul;
		private System.Windows.Forms.Button bt2;
		private System.Windows.Forms.Button bt3;
		private System.Windows.Forms.Button btT;
		private System.Windows.Forms.RadioButton radOro;
		private Form2 acerca = new Form2();
		private System.Windows.Forms.Button btCalcular;
		private System.Windows.Forms.Label lbCantidad;
		private System.Windows.Forms.ImageList imageList2;
		/// <summary>
		/// Opened in the constructor and kept open while the form lives; btBuscar_Click runs its
		/// queries on it and Dispose closes it. It is null only if construction of the connection
		/// object itself throws.
		/// </summary>
		private eSQL.SqlConnection conexion = null;
		private System.Windows.Forms.RadioButton radioNorm;
		private System.Windows.Forms.RadioButton radioCualquier;
		private System.Windows.Forms.TextBox txtValor;
		/// <summary>
		/// Soft input panel, enabled only while txtValor or txtNombre has the focus.
		/// </summary>
		private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
		private System.Windows.Forms.Label lbNombreTrans;
		private System.Windows.Forms.TextBox txtNombre;
		private System.Windows.Forms.Button btBuscar;
		private System.Windows.Forms.DataGrid dataTrans;
		/// <summary>
		/// Created in the constructor only after the connection opens, and it holds tabla so that
		/// btBuscar_Click can call AcceptChanges on the set.
		/// </summary>
		private DataSet datos = null;
		/// <summary>
		/// Result table for transistor searches; the constructor adds its columns and each search
		/// replaces its rows.
		/// </summary>
		private DataTable tabla = new DataTable("Resultados");
		/// <summary>
		/// View over tabla used as dataTrans' DataSource; rows added to tabla show through it
		/// without building a new view.
		/// </summary>
		private DataView vista;
		private System.Windows.Forms.MenuItem menuAcerca;
		private System.Windows.Forms.Label lbMax;
		private System.Windows.Forms.Label lbMin;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox comboBandas;
		private System.Windows.Forms.Button bt4;
		private System.Windows.Forms.ComboBox comboCap;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btVer;
		/// <summary>
		/// Window that shows a transistor package; btVer_Click makes a new one when this one has
		/// been disposed.
		/// </summary>
		private Transistor transistor = new Transistor();
		/// <summary>
		/// True only when the database opened and the results table was built; when it is false,
		/// Formulario_Load removes the transistor tab.
		/// </summary>
		private bool transistores = false;
		private System.Windows.Forms.MenuItem menuSalir;

		/// <summary>
		/// Builds the controls first, then opens the transistor database and shapes the results
		/// table. Any exception in that work asks the user whether to quit or to run without the
		/// transistor tab.
		/// </summary>
		public Formulario()
		{
			//
			// Necesario para admitir el Diseñador de Windows Forms
			//
			InitializeComponent();
			try
			{
				// The database path is fixed. A missing file or a stopped eSQL server shows up as
				// an exception from these two calls, which the catch below handles.
				conexion = new eSQL.SqlConnection("DSN=trans;Database=\\Archivos de programa\\Electronica\\trans.db");
				conexion.Open();
				// Set before the table is built; if any later step throws, the catch sets it back
				// to false.
				transistores = true;
				
				// All nine columns below hold strings. btBuscar_Click fills them by name, so
				// renaming a column here means changing the matching key there.
				datos = new DataSet();
				datos.Tables.Add(tabla);
				DataColumn columna1 = new DataColumn();
				columna1.ColumnName = "Nombre";
				columna1.DataType = System.Type.GetType("System.String");  //String
				columna1.ReadOnly = true;
				// Nombre is the only unique column: a search that returns two rows with the same
				// name makes Rows.Add in btBuscar_Click throw a ConstraintException.
				columna1.Unique = true;
				tabla.Columns.Add(columna1);
				DataColumn columna2 = new DataColumn("Tipo");
				columna2.DataType = System.Type.GetType("System.String");  //String
				columna2.ReadOnly = true;
				columna2.Unique = false;
				tabla.Columns.Add(columna2);			
				DataColumn columna3 = new DataColumn("Ic");
				columna3.DataType = System.Type.GetType("System.String");  //String
				columna3.ReadOnly = true;
				columna3.Unique = false;
				tabla.Columns.Add(columna3);
				DataColumn columna4 = new DataColumn("Vce");
				columna4.DataType = System.Type.GetType("System.String");  //String
				columna4.ReadOnly = true;
				columna4.Unique = false;
				tabla.Columns.Add(columna4);
				DataColumn columna5 = new DataColumn("Pot.");
				columna5.DataType = System.Type.GetType("System.String"); //String
				columna5.ReadOnly = true;
				columna5.Unique = false;
				tabla.Columns.Add(columna5);
				DataColumn columna6 = new DataColumn("Hfe");
				columna6.DataType = System.Type.GetType("System.String"); //String
				columna6.ReadOnly = true;
				columna6.Unique = false;
				tabla.Columns.Add(columna6);
				DataColumn columna7 = new DataColumn("Frec.");
				columna7.DataType = System.Type.GetType("System.String"); //String
				columna7.ReadOnly = true;
				columna7.Unique = false;
				tabla.Columns.Add(columna7);
				DataColumn columna8 = new DataColumn("Encap.");
				columna8.DataType = System.Type.GetType("System.String"); //String
				columna8.ReadOnly = true;
				columna8.Unique = false;
				tabla.Columns.Add(columna8);
				DataColumn columna9 = new DataColumn("C");
				columna9.DataType = System.Type.GetType("System.String"); //String
				columna9.ReadOnly = true;
				columna9.Unique = false;
				tabla.Columns.Add(columna9);
				// Built once; later searches only change the table's rows, so the same view stays
				// valid for every search.
				vista = new DataView(datos.Tables["Resultados"]);

			}
			catch(Exception)
			{
				// OK is the default button and quits the program; Cancel keeps it running without
				// the transistor tab.
				DialogResult respuesta = MessageBox.Show("Error al abrir la base de datos de transistores.\nArranca el eSQL y luego abre la aplicacion de nuevo.\nPulsa aceptar para salir o cancelar " +
					"para deshabilitar la pestaña transistores."
					,"Carga de datos",MessageBoxButtons.OKCancel, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
				if(respuesta == DialogResult.OK)
				{
					// The message loop has not started yet, so only ending the process stops the
					// form from being shown.
					Environment.Exit(0);
				}
				else
				{
					// With this false, Formulario_Load removes the tab, so btBuscar_Click, which
					// needs conexion and datos, can't be reached.
					transistores = false;
				}
			}
		}

		/// <summary>
		/// Limpiar los recursos que se estén utilizando.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The connection, both image lists and the two extra windows are released only on
			// explicit disposal; the finalizer path only calls the base.
			if(disposing)
			{
				if(conexion != null)
				{
					conexion.Close();
				}
				imageList1.Dispose();
				imageList2.Dispose();
				transistor.Dispose();
				acerca.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para la compatibilidad con el Diseñador.
		/// No se puede modificar el contenido del método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Formulario));
			this.menuPrincipal = new System.Windows.Forms.MainMenu();
			this.menuSalir = new System.Windows.Forms.MenuItem();
			this.menuAcerca = new System.Windows.Forms.MenuItem();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabCondensadores = new System.Windows.Forms.TabPage();
			this.radioCualquier = new System.Windows.Forms.RadioButton();
			this.radioNorm = new System.Windows.Forms.RadioButton();
			this.lbNano = new System.Windows.Forms.Label();
			this.btConvertir = new System.Windows.Forms.Button();
			this.lbFaradio = new System.Windows.Forms.Label();
			this.lbMili = new System.Windows.Forms.Label();
			this.lbMicro = new System.Windows.Forms.Label();
			this.lbPico = new System.Windows.Forms.Label();
			this.lbUnidad = new System.Windows.Forms.Label();
			this.comboUnidad = new System.Windows.Forms.ComboBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.lbTipo = new System.Windows.Forms.Label();
			this.comboTipo = new System.Windows.Forms.ComboBox();
			this.comboValores = new System.Windows.Forms.ComboBox();
			this.lbValor = new System.Windows.Forms.Label();
			this.txtValor = new System.Windows.Forms.TextBox();
			this.tabResistencia = new System.Windows.Forms.TabPage();
			this.bt4 = new System.Windows.Forms.Button();
			this.comboBandas = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lbMin = new System.Windows.Forms.Label();
			this.lbMax = new System.Windows.Forms.Label();
			this.lbCantidad = new System.Windows.Forms.Label();
			this.btCalcular = new System.Windows.Forms.Button();
			this.btT = new System.Windows.Forms.Button();
			this.bt3 = new System.Windows.Forms.Button();
			this.bt2 = new System.Windows.Forms.Button();
			this.panelValores = new System.Windows.Forms.Panel();
			this.radPlata = new System.Windows.Forms.RadioButton();
			this.radOro = new System.Windows.Forms.RadioButton();
			this.radBlanco = new System.Windows.Forms.RadioButton();
			this.radGris = new System.Windows.Forms.RadioButton();
			this.radVioleta = new System.Windows.Forms.RadioButton();
			this.radAzul = new System.Windows.Forms.RadioButton();
			this.radVerde = new System.Windows.Forms.RadioButton();
			this.radAmarillo = new System.Windows.Forms.RadioButton();
			this.radNaranja = new System.Windows.Forms.RadioButton();
			this.radRojo = new System.Windows.Forms.RadioButton();
			this.radMarron = new System.Windows.Forms.RadioButton();
			this.radNegro = new System.Windows.Forms.RadioButton();
			this.bt1 = new System.Windows.Forms.Button();
			this.picResis = new System.Windows.Forms.PictureBox();
			this.tabTransistor = new System.Windows.Forms.TabPage();
			this.btVer = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.comboCap = new System.Windows.Forms.ComboBox();
			this.dataTrans = new System.Windows.Forms.DataGrid();
			this.btBuscar = new System.Windows.Forms.Button();
			this.txtNombre = new System.Windows.Forms.TextBox();
			this.lbNombreTrans = new System.Windows.Forms.Label();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.imageList2 = new System.Windows.Forms.ImageList();
			this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
			//
			// menuPrincipal
			//
			this.menuPrincipal.MenuItems.Add(this.menuSalir);
			this.menuPrincipal.MenuItems.Add(this.menuAcerca);
			//
			// menuSalir
			//
			this.menuSalir.Text = "Salir";
			this.menuSalir.Click += new System.EventHandler(this.menuSalir_Click);
			//
			// menuAcerca
			//
			this.menuAcerca.Text = "Acerca de...";
			this.menuAcerca.Click += new System.EventHandler(this.menuAcerca_Click);
			//
			// tabControl
			//
			this.tabControl.Controls.Add(this.tabCondensadores);
			this.tabControl.Controls.Add(this.tabResistencia);
			this.tabControl.Controls.Add(this.tabTransistor);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(240, 272);
			//
			// tabCondensadores
			//
			this.tabCondensadores.Controls.Add(this.radioCualquier);
			this.tabCondensadores.Controls.Add(this.radioNorm);
			this.tabCondensadores.Controls.Add(this.lbNano);
			this.tabCondensadores.Controls.Add(this.btConvertir);
			this.tabCondensadores.Controls.Add(this.lbFaradio);
			this.tabCondensadores.Controls.Add(this.lbMili);
			this.tabCondensadores.Controls.Add(this.lbMicro);
			this.tabCondensadores.Controls.Add(this.lbPico);
			this.tabCondensadores.Controls.Add(this.lbUnidad);
			this.tabCondensadores.Controls.Add(this.comboUnidad);
			this.tabCondensadores.Controls.Add(this.pictureBox1);
			this.tabCondensadores.Controls.Add(this.lbTipo);
			this.tabCondensadores.Controls.Add(this.comboTipo);
			this.tabCondensadores.Controls.Add(this.comboValores);
			this.tabCondensadores.Controls.Add(this.lbValor);
			this.tabCondensadores.Controls.Add(this.txtValor);
			this.tabCondensadores.Location = new System.Drawing.Point(4, 4);
			this.tabCondensadores.Size = new System.Drawing.Size(232, 246);
			this.tabCondensadores.Text = "Condensador";
			//
			// radioCualquier
			//
			this.radioCualquier.Location = new System.Drawing.Point(8, 200);
			this.radioCualquier.Size = new System.Drawing.Size(136, 16);
			this.radioCualquier.Text = "Cualquier valor";
			this.radioCualquier.CheckedChanged += new System.EventHandler(this.radioCualquier_CheckedChanged);
			//
			// radioNorm
			//
			this.radioNorm.Checked = true;
			this.radioNorm.Location = new System.Drawing.Point(8, 184);
			this.radioNorm.Size = new System.Drawing.Size(136, 16);
			this.radioNorm.Text = "Valores Normalizados";
			//
			// lbNano
			//
			this.lbNano.Location = new System.Drawing.Point(16, 88);
			this.lbNano.Size = new System.Drawing.Size(80, 16);
			//
			// btConvertir
			//
			this.btConvertir.Location = new System.Drawing.Point(144, 216);
			this.btConvertir.Size = new System.Drawing.Size(80, 24);
			this.btConvertir.Text = "Convertir";
			this.btConvertir.Click += new System.EventHandler(this.btConvertir_Click);
			//
			// lbFaradio
			//
			this.lbFaradio.Location = new System.Drawing.Point(16, 136);
			this.lbFaradio.Size = new System.Drawing.Size(80, 16);
			//
			// lbMili
			//
			this.lbMili.Location = new System.Drawing.Point(16, 120);
			this.lbMili.Size = new System.Drawing.Size(80, 16);
			//
			// lbMicro
			//
			this.lbMicro.Location = new System.Drawing.Point(16, 104);
			this.lbMicro.Size = new System.Drawing.Size(80, 16);
			//
			// lbPico
			//
			this.lbPico.Location = new System.Drawing.Point(16, 72);
			this.lbPico.Size = new System.Drawing.Size(80, 16);
			//
			// lbUnidad
			//
			this.lbUnidad.Location = new System.Drawing.Point(168, 16);
			this.lbUnidad.Size = new System.Drawing.Size(48, 16);
			this.lbUnidad.Text = "Unidad:";
			//
			// comboUnidad
			//
			this.comboUnidad.Location = new System.Drawing.Point(168, 32);
			this.comboUnidad.Size = new System.Drawing.Size(40, 21);
			//
			// pictureBox1
			//
			this.pictureBox1.Location = new System.Drawing.Point(136, 72);
			this.pictureBox1.Size = new System.Drawing.Size(80, 80);
			//
			// lbTipo
			//
			this.lbTipo.Location = new System.Drawing.Point(8, 16);
			this.lbTipo.Size = new System.Drawing.Size(32, 16);
			this.lbTipo.Text = "Tipo:";
			//
			// comboTipo
			//
			this.comboTipo.Items.Add("Electrolítico");
			this.comboTipo.Items.Add("Ceramico");
			this.comboTipo.Items.Add("Poliester");
			this.comboTipo.Items.Add("Tántalo");
			this.comboTipo.Location = new System.Drawing.Point(8, 32);
			this.comboTipo.Size = new System.Drawing.Size(80, 21);
			this.comboTipo.SelectedIndexChanged += new System.EventHandler(this.comboTipo_SelectedIndexChanged);
			//
			// comboValores
			//
			this.comboValores.Location = new System.Drawing.Point(96, 32);
			this.comboValores.Size = new System.Drawing.Size(64, 21);
			//
			// lbValor
			//
			this.lbValor.Location = new System.Drawing.Point(96, 16);
			this.lbValor.Size = new System.Drawing.Size(32, 16);
			this.lbValor.Text = "Valor:";
			//
			// txtValor
			//
			this.txtValor.Location = new System.Drawing.Point(96, 32);
			this.txtValor.Size = new System.Drawing.Size(64, 20);
			this.txtValor.Text = "";
			this.txtValor.Visible = false;
			this.txtValor.LostFocus += new System.EventHandler(this.txtValor_LostFocus);
			this.txtValor.GotFocus += new System.EventHandler(this.txtValor_GotFocus);
			//
			// tabResistencia
			//
			this.tabResistencia.Controls.Add(this.bt4);
			this.tabResistencia.Controls.Add(this.comboBandas);
			this.tabResistencia.Controls.Add(this.label3);
			this.tabResistencia.Controls.Add(this.label2);
			this.tabResistencia.Controls.Add(this.label1);
			this.tabResistencia.Controls.Add(this.lbMin);
			this.tabResistencia.Controls.Add(this.lbMax);
			this.tabResistencia.Controls.Add(this.lbCantidad);
			this.tabResistencia.Controls.Add(this.btCalcular);
			this.tabResistencia.Controls.Add(this.btT);
			this.tabResistencia.Controls.Add(this.bt3);
			this.tabResistencia.Controls.Add(this.bt2);
			this.tabResistencia.Controls.Add(this.panelValores);
			this.tabResistencia.Controls.Add(this.bt1);
			this.tabResistencia.Controls.Add(this.picResis);
			this.tabResistencia.Location = new System.Drawing.Point(4, 4);
			this.tabResistencia.Size = new System.Drawing.Size(232, 246);
			this.tabResistencia.Text = "Resistencia";
			//
			// bt4
			//
			this.bt4.Location = new System.Drawing.Point(88, 8);
			this.bt4.Size = new System.Drawing.Size(16, 34);
			this.bt4.Visible = false;
			this.bt4.Click += new System.EventHandler(this.bt4_Click);
			//
			// comboBandas
			//
			this.comboBandas.Items.Add("4 Bandas");
			this.comboBandas.Items.Add("5 Bandas");
			this.comboBandas.Location = new System.Drawing.Point(16, 216);
			this.comboBandas.Size = new System.Drawing.Size(112, 21);
			this.comboBandas.SelectedIndexChanged += new System.EventHandler(this.comboBandas_SelectedIndexChanged);
			//
			// label3
			//
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(36, 192);
			this.label3.Size = new System.Drawing.Size(40, 16);
			this.label3.Text = "Max:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label2
			//
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(44, 160);
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.Text = "Valor:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// label1
			//
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(36, 176);
			this.label1.Size = new System.Drawing.Size(40, 16);
			this.label1.Text = "Min:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			// lbMin
			//
			this.lbMin.Location = new System.Drawing.Point(84, 176);
			this.lbMin.Size = new System.Drawing.Size(112, 16);
			//
			// lbMax
			//
			this.lbMax.Location = new System.Drawing.Point(84, 192);
			this.lbMax.Size = new System.Drawing.Size(112, 16);
			//
			// lbCantidad
			//
			this.lbCantidad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.lbCantidad.Location = new System.Drawing.Point(84, 160);
			this.lbCantidad.Size = new System.Drawing.Size(112, 16);
			//
			// btCalcular
			//
			this.btCalcular.Location = new System.Drawing.Point(168, 216);
			this.btCalcular.Size = new System.Drawing.Size(56, 24);
			this.btCalcular.Text = "Calcular";
			this.btCalcular.Click += new System.EventHandler(this.btCalcular_Click);
			//
			// btT
			//
			this.btT.Location = new System.Drawing.Point(176, 8);
			this.btT.Size = new System.Drawing.Size(16, 34);
			this.btT.Click += new System.EventHandler(this.btT_Click);
			//
			// bt3
			//
			this.bt3.Location = new System.Drawing.Point(88, 8);
			this.bt3.Size = new System.Drawing.Size(16, 34);
			this.bt3.Click += new System.EventHandler(this.bt3_Click);
			//
			// bt2
			//
			this.bt2.Location = new System.Drawing.Point(64, 8);
			this.bt2.Size = new System.Drawing.Size(16, 34);
			this.bt2.Click += new System.EventHandler(this.bt2_Click);
			//
			// panelValores
			//
			this.panelValores.BackColor = Color.DimGray;
			this.panelValores.Controls.Add(this.radPlata);
			this.panelValores.Controls.Add(this.radOro);
			this.panelValores.Controls.Add(this.radBlanco);
			this.panelValores.Controls.Add(this.radGris);
			this.panelValores.Controls.Add(this.radVioleta);
			this.panelValores.Controls.Add(this.radAzul);
			this.panelValores.Controls.Add(this.radVerde);
			this.panelValores.Controls.Add(this.radAmarillo);
			this.panelValores.Controls.Add(this.radNaranja);
			this.panelValores.Controls.Add(this.radRojo);
			this.panelValores.Controls.Add(this.radMarron);
			this.panelValores.Controls.Add(this.radNegro);
			this.panelValores.Location = new System.Drawing.Point(40, 56);
			this.panelValores.Size = new System.Drawing.Size(152, 104);
			//
			// radPlata
			//
			this.radPlata.Location = new System.Drawing.Point(80, 88);
			this.radPlata.Size = new System.Drawing.Size(72, 16);
			this.radPlata.Text = "Plata";
			//
			// radOro
			//
			this.radOro.Location = new System.Drawing.Point(80, 72);
			this.radOro.Size = new System.Drawing.Size(72, 16);
			this.radOro.Text = "Oro";
			//
			// radBlanco
			//
			this.radBlanco.Location = new System.Drawing.Point(80, 56);
			this.radBlanco.Size = new System.Drawing.Size(72, 16);
			this.radBlanco.Text = "Blanco";
			//
			// radGris
			//
			this.radGris.Location = new System.Drawing.Point(80, 40);
			this.radGris.Size = new System.Drawing.Size(72, 16);
			this.radGris.Text = "Gris";
			//
			// radVioleta
			//
			this.radVioleta.Location = new System.Drawing.Point(80, 24);
			this.radVioleta.Size = new System.Drawing.Size(72, 16);
			this.radVioleta.Text = "Violeta";
			//
			// radAzul
			//
			this.radAzul.Location = new System.Drawing.Point(80, 8);
			this.radAzul.Size = new System.Drawing.Size(72, 16);
			this.radAzul.Text = "Azul";
			//
			// radVerde
			//
			this.radVerde.Location = new System.Drawing.Point(8, 88);
			this.radVerde.Size = new System.Drawing.Size(72, 16);
			this.radVerde.Text = "Verde";
			//
			// radAmarillo
			//
			this.radAmarillo.Location = new System.Drawing.Point(8, 72);
			this.radAmarillo.Size = new System.Drawing.Size(72, 16);
			this.radAmarillo.Text = "Amarillo";
			//
			// radNaranja
			//
			this.radNaranja.Location = new System.Drawing.Point(8, 56);
			this.radNaranja.Size = new System.Drawing.Size(72, 16);
			this.radNaranja.Text = "Naranja";
			//
			// radRojo
			//
			this.radRojo.Location = new System.Drawing.Point(8, 40);
			this.radRojo.Size = new System.Drawing.Size(72, 16);
			this.radRojo.Text = "Rojo";
			//
			// radMarron
			//
			this.radMarron.Location = new System.Drawing.Point(8, 24);
			this.radMarron.Size = new System.Drawing.Size(72, 16);
			this.radMarron.Text = "Marron";
			//
			// radNegro
			//
			this.radNegro.Location = new System.Drawing.Point(8, 8);
			this.radNegro.Size = new System.Drawing.Size(72, 16);
			this.radNegro.Text = "Negro";
			//
			// bt1
			//
			this.bt1.Location = new System.Drawing.Point(40, 8);
			this.bt1.Size = new System.Drawing.Size(16, 34);
			this.bt1.Click += new System.EventHandler(this.bt1_Click);
			//
			// picResis
			//
			this.picResis.Image = ((System.Drawing.Image)(resources.GetObject("picResis.Image")));
			this.picResis.Location = new System.Drawing.Point(16, 0);
			this.picResis.Size = new System.Drawing.Size(200, 50);
			//
			// tabTransistor
			//
			this.tabTransistor.Controls.Add(this.btVer);
			this.tabTransistor.Controls.Add(this.label4);
			this.tabTransistor.Controls.Add(this.comboCap);
			this.tabTransistor.Controls.Add(this.dataTrans);
			this.tabTransistor.Controls.Add(this.btBuscar);
			this.tabTransistor.Controls.Add(this.txtNombre);
			this.tabTransistor.Controls.Add(this.lbNombreTrans);
			this.tabTransistor.Location = new System.Drawing.Point(4, 4);
			this.tabTransistor.Size = new System.Drawing.Size(232, 246);
			this.tabTransistor.Text = "Transistor";
			//
			// btVer
			//
			this.btVer.Location = new System.Drawing.Point(152, 216);
			this.btVer.Size = new System.Drawing.Size(64, 24);
			this.btVer.Text = "Ver";
			this.btVer.Click += new System.EventHandler(this.btVer_Click);
			//
			// label4
			//
			this.label4.Location = new System.Drawing.Point(16, 208);
			this.label4.Size = new System.Drawing.Size(104, 16);
			this.label4.Text = "Encapsaulado:";
			//
			// comboCap
			//
			this.comboCap.Items.Add("TO-3");
			this.comboCap.Items.Add("TO-5");
			this.comboCap.Items.Add("TO-18");
			this.comboCap.Items.Add("TO-18 Epoxy");
			this.comboCap.Items.Add("TO-39");
			this.comboCap.Items.Add("TO-39 Epoxy");
			this.comboCap.Items.Add("TO-72");
			this.comboCap.Items.Add("TO-77");
			this.comboCap.Items.Add("TO-92");
			this.comboCap.Items.Add("TO-100");
			this.comboCap.Items.Add("TO-126");
			this.comboCap.Items.Add("TO-220");
			this.comboCap.Items.Add("TO-220 AA");
			this.comboCap.Location = new System.Drawing.Point(16, 224);
			this.comboCap.Size = new System.Drawing.Size(112, 21);
			//
			// dataTrans
			//
			this.dataTrans.Location = new System.Drawing.Point(4, 64);
			this.dataTrans.Size = new System.Drawing.Size(224, 136);
			//
			// btBuscar
			//
			this.btBuscar.Location = new System.Drawing.Point(144, 16);
			this.btBuscar.Size = new System.Drawing.Size(72, 24);
			this.btBuscar.Text = "Buscar...";
			this.btBuscar.Click += new System.EventHandler(this.btBuscar_Click);
			//
			// txtNombre
			//
			this.txtNombre.Location = new System.Drawing.Point(8, 24);
			this.txtNombre.Size = new System.Drawing.Size(112, 20);
			this.txtNombre.Text = "";
			this.txtNombre.LostFocus += new System.EventHandler(this.txtNombre_LostFocus);
			this.txtNombre.GotFocus += new System.EventHandler(this.txtNombre_GotFocus);
			//
			// lbNombreTrans
			//
			this.lbNombreTrans.Location = new System.Drawing.Point(16, 8);
			this.lbNombreTrans.Size = new System.Drawing.Size(96, 16);
			this.lbNombreTrans.Text = "Nombre:";
			this.lbNombreTrans.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			//
			// imageList1
			//
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			//
			// imageList2
			//
			this.imageList2.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
			this.imageList2.ImageSize = new System.Drawing.Size(16, 16);
			//
			// Formulario
			//
			this.Controls.Add(this.tabControl);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.menuPrincipal;
			this.Text = "Electron 2";
			this.Load += new System.EventHandler(this.Formulario_Load);

		}
		#endregion

		/// <summary>
		/// Punto de entrada principal de la aplicación.
		/// </summary>
		static void Main() 
		{
			// The constructor may end the process through Environment.Exit before Run is reached.
			Application.Run(new Formulario());
		}

		/// <summary>
		/// Runs after the constructor, so transistores already tells whether the database opened.
		/// </summary>
		private void Formulario_Load(object sender, System.EventArgs e)
		{
			// The designer gives both lists 16x16. These sizes match pictureBox1 (80x80) and
			// picResis (200x50), and they are set before any image is taken from the lists.
			this.imageList1.ImageSize = new Size(80, 80);
			this.imageList2.ImageSize = new Size(200, 50);
			this.picResis.Image = this.imageList2.Images[0];
			// Setting the index raises comboBandas_SelectedIndexChanged, which hides bt4 and puts
			// bt3 in its four-band place.
			comboBandas.SelectedIndex = 0;
			// Gives btVer_Click a selected package from the first click on.
			comboCap.SelectedIndex = 0;
			if(transistores == false)
			{
				this.tabControl.Controls.Remove(this.tabTransistor);
			}
			// Colours each radio button as the band it stands for; white text keeps the black and
			// blue ones readable.
			this.radNegro.BackColor = Color.Black;
			this.radNegro.ForeColor = Color.White;
			this.radMarron.BackColor = Color.Brown;
			this.radRojo.BackColor = Color.Red;
			this.radNaranja.BackColor = Color.Orange;
			this.radAmarillo.BackColor = Color.Yellow;
			this.radVerde.BackColor = Color.Green;
			this.radAzul.BackColor = Color.Blue;
			this.radAzul.ForeColor = Color.White;
			this.radVioleta.BackColor = Color.Violet;
			this.radGris.BackColor = Color.Gray;
			this.radBlanco.BackColor = Color.White;
			this.radPlata.BackColor = Color.Silver;
			this.radOro.BackColor = Color.Gold;
		}

		private void menuSalir_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Refills the value and unit lists for the chosen capacitor type and shows its picture.
		/// Each branch index must match both the order of comboTipo's items and the image order in
		/// imageList1, for example index 1 is Ceramico and shows image 1.
		/// </summary>
		private void comboTipo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.comboTipo.SelectedIndex == 0)
			{
				// Clearing first keeps a second selection from adding to the old entries.
				// Selecting the first value and pF means btConvertir_Click always finds a selected
				// item.
				this.comboValores.Items.Clear();
				this.comboUnidad.Items.Clear();
				this.comboValores.Items.Add("1");
				this.comboValores.Items.Add("2,2");
				this.comboValores.Items.Add("3,3");
				this.comboValores.Items.Add("4,7");
				this.comboValores.Items.Add("10");
				this.comboValores.Items.Add("22");
				this.comboValores.Items.Add("33");
				this.comboValores.Items.Add("47");
				this.comboValores.Items.Add("100");
				this.comboValores.Items.Add("220");
				this.comboValores.Items.Add("330");
				this.comboValores.Items.Add("470");
				this.comboValores.Items.Add("680");
				this.comboValores.Items.Add("1000");
				this.comboValores.Items.Add("2200");
				this.comboValores.Items.Add("3300");
				this.comboValores.Items.Add("4700");
				this.comboValores.Items.Add("6800");
				this.comboValores.Items.Add("10000");
				this.comboValores.Items.Add("15000");
				this.comboValores.Items.Add("22000");
				this.comboValores.SelectedIndex = 0;
				// The units are reset to pF on every type change, even in free-value mode where
				// comboValores is hidden.
				this.comboUnidad.Items.Add("pF");
				this.comboUnidad.Items.Add("nF");
				this.comboUnidad.Items.Add("µF");
				this.comboUnidad.SelectedIndex = 0;
				this.pictureBox1.Image = this.imageList1.Images[0];
			}
			if(this.comboTipo.SelectedIndex == 1)
			{
				this.comboValores.Items.Clear();
				this.comboUnidad.Items.Clear();
				// Ceramic and polyester share this list, the E24 series over three decades, from 1
				// to 910.
				this.comboValores.Items.Add("1");
				this.comboValores.Items.Add("1,1");
				this.comboValores.Items.Add("1,2");
				this.comboValores.Items.Add("1,3");
				this.comboValores.Items.Add("1,5");
				this.comboValores.Items.Add("1,6");
				this.comboValores.Items.Add("1,8");
				this.comboValores.Items.Add("2");
				this.comboValores.Items.Add("2,2");
				this.comboValores.Items.Add("2,4");
				this.comboValores.Items.Add("2,7");
				this.comboValores.Items.Add("3");
				this.comboValores.Items.Add("3,3");
				this.comboValores.Items.Add("3,6");
				this.comboValores.Items.Add("3,9");
				this.comboValores.Items.Add("4,3");
				this.comboValores.Items.Add("4,7");
				this.comboValores.Items.Add("5,1");
				this.comboValores.Items.Add("5,6");
				this.comboValores.Items.Add("6,2");
				this.comboValores.Items.Add("6,8");
				this.comboValores.Items.Add("7,5");
				this.comboValores.Items.Add("8,2");
				this.comboValores.Items.Add("9,1");
				this.comboValores.Items.Add("10");
				this.comboValores.Items.Add("11");
				this.comboValores.Items.Add("12");
				this.comboValores.Items.Add("13");
				this.comboValores.Items.Add("15");
				this.comboValores.Items.Add("16");
				this.comboValores.Items.Add("18");
				this.comboValores.Items.Add("20");
				this.comboValores.Items.Add("22");
				this.comboValores.Items.Add("24");
				this.comboValores.Items.Add("27");
				this.comboValores.Items.Add("30");
				this.comboValores.Items.Add("33");
				this.comboValores.Items.Add("36");
				this.comboValores.Items.Add("39");
				this.comboValores.Items.Add("43");
				this.comboValores.Items.Add("47");
				this.comboValores.Items.Add("51");
				this.comboValores.Items.Add("56");
				this.comboValores.Items.Add("62");
				this.comboValores.Items.Add("68");
				this.comboValores.Items.Add("75");
				this.comboValores.Items.Add("82");
				this.comboValores.Items.Add("91");
				this.comboValores.Items.Add("100");
				this.comboValores.Items.Add("110");
				this.comboValores.Items.Add("120");
				this.comboValores.Items.Add("130");
				this.comboValores.Items.Add("150");
				this.comboValores.Items.Add("160");
				this.comboValores.Items.Add("180");
				this.comboValores.Items.Add("200");
				this.comboValores.Items.Add("220");
				this.comboValores.Items.Add("240");
				this.comboValores.Items.Add("270");
				this.comboValores.Items.Add("300");
				this.comboValores.Items.Add("330");
				this.comboValores.Items.Add("360");
				this.comboValores.Items.Add("390");
				this.comboValores.Items.Add("430");
				this.comboValores.Items.Add("470");
				this.comboValores.Items.Add("510");
				this.comboValores.Items.Add("560");
				this.comboValores.Items.Add("620");
				this.comboValores.Items.Add("680");
				this.comboValores.Items.Add("750");
				this.comboValores.Items.Add("820");
				this.comboValores.Items.Add("910");
				this.comboValores.SelectedIndex = 0;
				this.comboUnidad.Items.Add("pF");
				this.comboUnidad.Items.Add("nF");
				this.comboUnidad.Items.Add("µF");
				this.comboUnidad.SelectedIndex = 0;
				this.pictureBox1.Image = this.imageList1.Images[1];
			}
			if(this.comboTipo.SelectedIndex == 2)
			{
				this.comboValores.Items.Clear();
				this.comboUnidad.Items.Clear();
				this.comboValores.Items.Add("1");
				this.comboValores.Items.Add("1,1");
				this.comboValores.Items.Add("1,2");
				this.comboValores.Items.Add("1,3");
				this.comboValores.Items.Add("1,5");
				this.comboValores.Items.Add("1,6");
				this.comboValores.Items.Add("1,8");
				this.comboValores.Items.Add("2");
				this.comboValores.Items.Add("2,2");
				this.comboValores.Items.Add("2,4");
				this.comboValores.Items.Add("2,7");
				this.comboValores.Items.Add("3");
				this.comboValores.Items.Add("3,3");
				this.comboValores.Items.Add("3,6");
				this.comboValores.Items.Add("3,9");
				this.comboValores.Items.Add("4,3");
				this.comboValores.Items.Add("4,7");
				this.comboValores.Items.Add("5,1");
				this.comboValores.Items.Add("5,6");
				this.comboValores.Items.Add("6,2");
				this.comboValores.Items.Add("6,8");
				this.comboValores.Items.Add("7,5");
				this.comboValores.Items.Add("8,2");
				this.comboValores.Items.Add("9,1");
				this.comboValores.Items.Add("10");
				this.comboValores.Items.Add("11");
				this.comboValores.Items.Add("12");
				this.comboValores.Items.Add("13");
				this.comboValores.Items.Add("15");
				this.comboValores.Items.Add("16");
				this.comboValores.Items.Add("18");
				this.comboValores.Items.Add("20");
				this.comboValores.Items.Add("22");
				this.comboValores.Items.Add("24");
				this.comboValores.Items.Add("27");
				this.comboValores.Items.Add("30");
				this.comboValores.Items.Add("33");
				this.comboValores.Items.Add("36");
				this.comboValores.Items.Add("39");
				this.comboValores.Items.Add("43");
				this.comboValores.Items.Add("47");
				this.comboValores.Items.Add("51");
				this.comboValores.Items.Add("56");
				this.comboValores.Items.Add("62");
				this.comboValores.Items.Add("68");
				this.comboValores.Items.Add("75");
				this.comboValores.Items.Add("82");
				this.comboValores.Items.Add("91");
				this.comboValores.Items.Add("100");
				this.comboValores.Items.Add("110");
				this.comboValores.Items.Add("120");
				this.comboValores.Items.Add("130");
				this.comboValores.Items.Add("150");
				this.comboValores.Items.Add("160");
				this.comboValores.Items.Add("180");
				this.comboValores.Items.Add("200");
				this.comboValores.Items.Add("220");
				this.comboValores.Items.Add("240");
				this.comboValores.Items.Add("270");
				this.comboValores.Items.Add("300");
				this.comboValores.Items.Add("330");
				this.comboValores.Items.Add("360");
				this.comboValores.Items.Add("390");
				this.comboValores.Items.Add("430");
				this.comboValores.Items.Add("470");
				this.comboValores.Items.Add("510");
				this.comboValores.Items.Add("560");
				this.comboValores.Items.Add("620");
				this.comboValores.Items.Add("680");
				this.comboValores.Items.Add("750");
				this.comboValores.Items.Add("820");
				this.comboValores.Items.Add("910");
				this.comboValores.SelectedIndex = 0;
				this.comboUnidad.Items.Add("pF");
				this.comboUnidad.Items.Add("nF");
				this.comboUnidad.Items.Add("µF");
				this.comboUnidad.SelectedIndex = 0;
				this.pictureBox1.Image = this.imageList1.Images[2];
			}
			if(this.comboTipo.SelectedIndex == 3)
			{
				this.comboValores.Items.Clear();
				this.comboUnidad.Items.Clear();
				// Tantalum is the only type whose list starts below 1.
				this.comboValores.Items.Add("0,1");
				this.comboValores.Items.Add("0,22");
				this.comboValores.Items.Add("0,33");
				this.comboValores.Items.Add("0,47");
				this.comboValores.Items.Add("0,68");
				this.comboValores.Items.Add("1");
				this.comboValores.Items.Add("2,2");
				this.comboValores.Items.Add("3,3");
				this.comboValores.Items.Add("4,7");
				this.comboValores.Items.Add("6,8");
				this.comboValores.Items.Add("10");
				this.comboValores.Items.Add("15");
				this.comboValores.Items.Add("22");
				this.comboValores.SelectedIndex = 0;
				this.comboUnidad.Items.Add("pF");
				this.comboUnidad.Items.Add("nF");
				this.comboUnidad.Items.Add("µF");
				this.comboUnidad.SelectedIndex = 0;
				this.pictureBox1.Image = this.imageList1.Images[3];
			}
		}

		/// <summary>
		/// Reads a value from the list or from txtValor depending on the mode, then writes it in
		/// five units that are each a factor of 1000 from the next: pF, nF, µF, mF and F. For
		/// example, 4,7 with nF gives the values 4700, 4.7, 0.0047, 0.0000047 and 0.0000000047.
		/// </summary>
		private void btConvertir_Click(object sender, System.EventArgs e)
		{
			float valor = 0;
			String textoValor;
			if(radioNorm.Checked == true)
			{
				// With no type chosen the value and unit lists are still empty.
				if(this.comboTipo.SelectedIndex == -1)
				{
					MessageBox.Show("Elige antes el tipo de condensador","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
					return;
				}
				// Relies on a selected item: comboTipo_SelectedIndexChanged sets index 0 each time
				// it fills the list.
				textoValor = (String)this.comboValores.Items[this.comboValores.SelectedIndex];
				// The list entries use a comma as decimal separator, so they are parsed with a
				// culture that has one, whatever the machine's culture.
				valor = float.Parse(textoValor, new System.Globalization.CultureInfo("es-ES"));
			}
			else
			{
				try
				{
					// Unlike the list entries above, this text is parsed with the device's current
					// culture, so the decimal separator the user must type depends on that
					// setting.
					valor = Single.Parse(txtValor.Text);
				}
				catch(Exception)
				{
					// After this message valor is still 0, and the labels below are filled from
					// it.
					MessageBox.Show("Formato del numero erroneo","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
				}
			}
			// In free-value mode cargaUnidadesTodas has filled this list even when no type has
			// been chosen.
			String unidad = (String)this.comboUnidad.Items[this.comboUnidad.SelectedIndex];
			// The list holds only these three units, so exactly one of the three blocks below
			// matches.
			if(unidad.CompareTo("pF") == 0)
			{
				lbPico.Text = valor + " pF";
				lbNano.Text = (valor / 1.0E3f)+ " nF";
				lbMicro.Text = (valor / 1.0E6f)+ " µF";
				lbMili.Text = (valor / 1.0E9f)+ " mF";
				lbFaradio.Text = (valor / 1.0E12f)+ " F";
			}
			if(unidad.CompareTo("nF") == 0)
			{
				lbPico.Text = (valor * 1.0E3f)+ " pF";
				lbNano.Text = valor + " nF";
				lbMicro.Text = (valor / 1.0E3f)+ " µF";
				lbMili.Text = (valor / 1.0E6f)+ " mF";
				lbFaradio.Text = (valor / 1.0E9f)+ " F";
			}
			if(unidad.CompareTo("µF") == 0)
			{
				lbPico.Text = (valor * 1.0E6f)+ " pF";
				lbNano.Text = (valor * 1.0E3f)+ " nF";
				lbMicro.Text = valor + " µF";
				lbMili.Text = (valor / 1.0E3f)+ " mF";
				lbFaradio.Text = (valor / 1.0E6f)+ " F";
			}
		}
		/// <summary>
		/// Paints the first digit band with the colour of the checked radio button. Radio buttons
		/// in panelValores exclude each other, so at most one branch applies, and with none checked
		/// nothing changes. Gold and silver are refused with a message, and the band keeps its
		/// previous colour.
		/// </summary>
		private void bt1_Click(object sender, System.EventArgs e)
		{
			if(radNegro.Checked == true)
			{
				this.bt1.BackColor = Color.Black;
			}
			if(radMarron.Checked == true)
			{
				this.bt1.BackColor = Color.Brown;
			}
			if(radRojo.Checked == true)
			{
				this.bt1.BackColor = Color.Red;
			}
			if(radNaranja.Checked == true)
			{
				this.bt1.BackColor = Color.Orange;
			}
			if(radAmarillo.Checked == true)
			{
				this.bt1.BackColor = Color.Yellow;
			}
			if(radVerde.Checked == true)
			{
				this.bt1.BackColor = Color.Green;
			}
			if(radAzul.Checked == true)
			{
				this.bt1.BackColor = Color.Blue;
			}
			if(radVioleta.Checked == true)
			{
				this.bt1.BackColor = Color.Violet;
			}
			if(radGris.Checked == true)
			{
				this.bt1.BackColor = Color.DarkGray;
			}
			if(radBlanco.Checked == true)
			{
				this.bt1.BackColor = Color.White;
			}
			if(radPlata.Checked == true || radOro.Checked== true)
			{
				MessageBox.Show("Valor solo valido para la tolerancia","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Same as bt1_Click, for the second digit band.
		/// </summary>
		private void bt2_Click(object sender, System.EventArgs e)
		{
			if(radNegro.Checked == true)
			{
				this.bt2.BackColor = Color.Black;
			}
			if(radMarron.Checked == true)
			{
				this.bt2.BackColor = Color.Brown;
			}
			if(radRojo.Checked == true)
			{
				this.bt2.BackColor = Color.Red;
			}
			if(radNaranja.Checked == true)
			{
				this.bt2.BackColor = Color.Orange;
			}
			if(radAmarillo.Checked == true)
			{
				this.bt2.BackColor = Color.Yellow;
			}
			if(radVerde.Checked == true)
			{
				this.bt2.BackColor = Color.Green;
			}
			if(radAzul.Checked == true)
			{
				this.bt2.BackColor = Color.Blue;
			}
			if(radVioleta.Checked == true)
			{
				this.bt2.BackColor = Color.Violet;
			}
			if(radGris.Checked == true)
			{
				this.bt2.BackColor = Color.DarkGray;
			}
			if(radBlanco.Checked == true)
			{
				this.bt2.BackColor = Color.White;
			}
			if(radPlata.Checked == true || radOro.Checked== true)
			{
				MessageBox.Show("Valor solo valido para la tolerancia","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Multiplier band: black to blue, gold and silver are accepted. Violet, grey and white are
		/// refused and leave the colour as it was, since btCalcular_Click has no factor for them.
		/// </summary>
		private void bt3_Click(object sender, System.EventArgs e)
		{
			if(radNegro.Checked == true)
			{
				this.bt3.BackColor = Color.Black;
			}
			if(radMarron.Checked == true)
			{
				this.bt3.BackColor = Color.Brown;
			}
			if(radRojo.Checked == true)
			{
				this.bt3.BackColor = Color.Red;
			}
			if(radNaranja.Checked == true)
			{
				this.bt3.BackColor = Color.Orange;
			}
			if(radAmarillo.Checked == true)
			{
				this.bt3.BackColor = Color.Yellow;
			}
			if(radVerde.Checked == true)
			{
				this.bt3.BackColor = Color.Green;
			}
			if(radAzul.Checked == true)
			{
				this.bt3.BackColor = Color.Blue;
			}
			if(radOro.Checked == true)
			{
				this.bt3.BackColor = Color.Gold;
			}
			if(radPlata.Checked == true)
			{
				this.bt3.BackColor = Color.Silver;
			}
			if(radVioleta.Checked == true || radGris.Checked == true || radBlanco.Checked == true)
			{
				MessageBox.Show("Valor no valido para el multiplicador","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Third digit band, visible only in five-band mode; it accepts the same colours as
		/// bt1_Click.
		/// </summary>
		private void bt4_Click(object sender, System.EventArgs e)
		{
			if(radNegro.Checked == true)
			{
				this.bt4.BackColor = Color.Black;
			}
			if(radMarron.Checked == true)
			{
				this.bt4.BackColor = Color.Brown;
			}
			if(radRojo.Checked == true)
			{
				this.bt4.BackColor = Color.Red;
			}
			if(radNaranja.Checked == true)
			{
				this.bt4.BackColor = Color.Orange;
			}
			if(radAmarillo.Checked == true)
			{
				this.bt4.BackColor = Color.Yellow;
			}
			if(radVerde.Checked == true)
			{
				this.bt4.BackColor = Color.Green;
			}
			if(radAzul.Checked == true)
			{
				this.bt4.BackColor = Color.Blue;
			}
			if(radVioleta.Checked == true)
			{
				this.bt4.BackColor = Color.Violet;
			}
			if(radGris.Checked == true)
			{
				this.bt4.BackColor = Color.DarkGray;
			}
			if(radBlanco.Checked == true)
			{
				this.bt4.BackColor = Color.White;
			}
			if(radPlata.Checked == true || radOro.Checked== true)
			{
				MessageBox.Show("Valor solo valido para la tolerancia","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Tolerance band: silver, gold, red, brown, green, blue and violet are accepted, and
		/// btCalcular_Click matches each to a percentage. The other five colours are refused.
		/// </summary>
		private void btT_Click(object sender, System.EventArgs e)
		{
			if(radPlata.Checked == true)
			{
				this.btT.BackColor = Color.Silver;
			}
			if(radOro.Checked == true)
			{
				this.btT.BackColor = Color.Gold;
			}
			if(radRojo.Checked == true)
			{
				this.btT.BackColor = Color.Red;
			}
			if(radMarron.Checked == true)
			{
				this.btT.BackColor = Color.Brown;
			}
			if(radVerde.Checked == true)
			{
				this.btT.BackColor = Color.Green;
			}
			if(radAzul.Checked == true)
			{
				this.btT.BackColor = Color.Blue;
			}
			if(radVioleta.Checked == true)
			{
				this.btT.BackColor = Color.Violet;
			}
			if(radNegro.Checked == true || radNaranja.Checked == true || radAmarillo.Checked == true || radGris.Checked == true || radBlanco.Checked == true)
			{
				MessageBox.Show("Valor no valido para la tolerancia","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Turns the band colours back into a resistance. The digit colours become characters that
		/// are joined and parsed as a number, which is then scaled by the multiplier and formatted
		/// by formato. For example, brown, black and a red multiplier in four-band mode give "10",
		/// then 10 × 100 = 1000 and "1 KOhm". A gold tolerance then gives a minimum of 950 and a
		/// maximum of 1050, shown as 1.05 KOhm in the device's number format.
		/// </summary>
		private void btCalcular_Click(object sender, System.EventArgs e)
		{
			// An empty string means a band has no recognised colour yet; this is checked before
			// parsing.
			String valor1 = "",valor2 = "", valor3 = "";
			double valor = 0;
			String cantidad = "";
			//Banda1

			if(this.bt1.BackColor == Color.Black)
			{
				valor1 = "0";
			}
			if(this.bt1.BackColor == Color.Brown)
			{
				valor1 = "1";
			}
			if(this.bt1.BackColor == Color.Red)
			{
				valor1 = "2";
			}
			if(this.bt1.BackColor == Color.Orange)
			{
				valor1 = "3";
			}
			if(this.bt1.BackColor == Color.Yellow)
			{
				valor1 = "4";
			}
			if(this.bt1.BackColor == Color.Green)
			{
				valor1 = "5";
			}
			if(this.bt1.BackColor == Color.Blue)
			{
				valor1 = "6";
			}
			if(this.bt1.BackColor == Color.Violet)
			{
				valor1 = "7";
			}
			if(this.bt1.BackColor == Color.DarkGray)
			{
				valor1 = "8";
			}
			if(this.bt1.BackColor == Color.White)
			{
				valor1 = "9";
			}

			//Banda2
			if(this.bt2.BackColor == Color.Black)
			{
				valor2 = "0";
			}
			if(this.bt2.BackColor == Color.Brown)
			{
				valor2 = "1";
			}
			if(this.bt2.BackColor == Color.Red)
			{
				valor2 = "2";
			}
			if(this.bt2.BackColor == Color.Orange)
			{
				valor2 = "3";
			}
			if(this.bt2.BackColor == Color.Yellow)
			{
				valor2 = "4";
			}
			if(this.bt2.BackColor == Color.Green)
			{
				valor2 = "5";
			}
			if(this.bt2.BackColor == Color.Blue)
			{
				valor2 = "6";
			}
			if(this.bt2.BackColor == Color.Violet)
			{
				valor2 = "7";
			}
			if(this.bt2.BackColor == Color.DarkGray)
			{
				valor2 = "8";
			}
			if(this.bt2.BackColor == Color.White)
			{
				valor2 = "9";
			}

			//Banda3
			if(comboBandas.SelectedIndex == 1)
			{

			
				// In five-band mode bt4 is the third digit. In four-band mode its colour is
				// ignored, even if it was set before the switch.
				if(this.bt4.BackColor == Color.Black)
				{
					valor3 = "0";
				}
				if(this.bt4.BackColor == Color.Brown)
				{
					valor3 = "1";
				}
				if(this.bt4.BackColor == Color.Red)
				{
					valor3 = "2";
				}
				if(this.bt4.BackColor == Color.Orange)
				{
					valor3 = "3";
				}
				if(this.bt4.BackColor == Color.Yellow)
				{
					valor3 = "4";
				}
				if(this.bt4.BackColor == Color.Green)
				{
					valor3 = "5";
				}
				if(this.bt4.BackColor == Color.Blue)
				{
					valor3 = "6";
				}
				if(this.bt4.BackColor == Color.Violet)
				{
					valor3 = "7";
				}
				if(this.bt4.BackColor == Color.DarkGray)
				{
					valor3 = "8";
				}
				if(this.bt4.BackColor == Color.White)
				{
					valor3 = "9";
				}
			}
			// A button that was never painted matches none of the colours above, so an unpainted
			// digit band stops the calculation here.
			if(valor1 == "" || valor2 == "" || (comboBandas.SelectedIndex == 1 && valor3 == ""))
			{
				MessageBox.Show("Falta el color de una banda","Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
				return;
			}
			// A black first band gives a leading zero: "0" + "4" parses to 4.
			valor = double.Parse(valor1+valor2+valor3);
			//Multiplicador
			if(this.bt3.BackColor == Color.Black)
			{
				// If bt3 has no accepted colour, none of these branches runs and the digits are
				// used unscaled.
				valor = valor*1;
			}
			if(this.bt3.BackColor == Color.Brown)
			{
				valor = valor*10;
			}
			if(this.bt3.BackColor == Color.Red)
			{
				valor = valor*100;
			}
			if(this.bt3.BackColor == Color.Orange)
			{
				valor = valor*1000;
			}
			if(this.bt3.BackColor == Color.Yellow)
			{
				valor = valor*10000;
			}
			if(this.bt3.BackColor == Color.Green)
			{
				valor = valor*100000;
			}
			if(this.bt3.BackColor == Color.Blue)
			{
				valor = valor*1000000;
			}
			if(this.bt3.BackColor == Color.Gold)
			{
				// Gold and silver divide instead of multiplying, so 47 with gold gives 4.7 and is
				// shown in Ohm.
				valor = valor/10.0;
			}
			if(this.bt3.BackColor == Color.Silver)
			{
				valor = valor/100.0;
			}
			// The base text is built before the tolerance so that a tolerance branch can append
			// its suffix to it.
			cantidad = formato(valor);
			//Tolerancia
			if(this.btT.BackColor == Color.Violet)
			{
				// Each tolerance branch sets the bounds to value ± value × fraction. Violet is
				// 0.1%, so 1000 gives 999 and 1001.
				double minimo = valor - (valor*0.001D);
				double maximo = valor + (valor*0.001D);
				this.lbMin.Text = formato(minimo);
				this.lbMax.Text = formato(maximo);
				cantidad = cantidad + " ±0.10%";
			}
			if(this.btT.BackColor == Color.Blue)
			{
				double minimo = valor - (valor*0.0025D);
				double maximo = valor + (valor*0.0025D);
				this.lbMin.Text = formato(minimo);
				this.lbMax.Text = formato(maximo);
				cantidad = cantidad + " ±0.25%";
			}
			if(this.btT.BackColor == Color.Green)
			{
				double minimo = valor - (valor*0.005D);
				double maximo = valor + (valor*0.005D);
				this.lbMin.Text = formato(minimo);
				this.lbMax.Text = formato(maximo);
				cantidad = cantidad + " ±0.50%";
			}
			if(this.btT.BackColor == Color.Brown)
			{
				double minimo = valor - (valor*0.01D);
				double maximo = valor + (valor*0.01D);
				this.lbMin.Text = formato(minimo);
				this.lbMax.Text = formato(maximo);
				cantidad = cantidad + " ±1%";
			}
			if(this.btT.BackColor == Color.Red)
			{
				double minimo = valor - (valor*0.02D);
				double maximo = valor + (valor*0.02D);
				this.lbMin.Text = formato(minimo);
				this.lbMax.Text = formato(maximo);
				cantidad = cantidad + " ±2%";
			}
			if(this.btT.BackColor == Color.Gold)
			{
				double minimo = valor - (valor*0.05D);
				double maximo = valor + (valor*0.05D);
				this.lbMin.Text = formato(minimo);
				this.lbMax.Text = formato(maximo);
				cantidad = cantidad + " ±5%";
			}
			if(this.btT.BackColor == Color.Silver)
			{
				double minimo = valor - (valor*0.1D);
				double maximo = valor + (valor*0.1D);
				this.lbMin.Text = formato(minimo);
				this.lbMax.Text = formato(maximo);
				cantidad = cantidad + " ±10%";
			}
			// Without a recognised tolerance colour only this label changes, and lbMin and lbMax
			// keep their earlier text.
			this.lbCantidad.Text = cantidad;
		}

		/// <summary>
		/// Also runs when checking radioNorm unchecks this button, so both directions are handled:
		/// free mode puts txtValor where comboValores was, and standard mode shows the list again.
		/// </summary>
		private void radioCualquier_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.radioCualquier.Checked == true)
			{
				this.txtValor.Visible = true;
				this.comboValores.Visible = false;
				cargaUnidadesTodas();
			}
			else
			{
				this.txtValor.Visible = false;
				this.comboValores.Visible = true;
				cargaUnidadesNorm();
			}
		}
		/// <summary>
		/// Refills the units for the chosen type, and all four types use the same three units. With
		/// no type chosen the list is left empty.
		/// </summary>
		public void cargaUnidadesNorm()
		{
			this.comboUnidad.Items.Clear();
			if(this.comboTipo.SelectedIndex == 0)
			{
				this.comboUnidad.Items.Add("pF");
				this.comboUnidad.Items.Add("nF");
				this.comboUnidad.Items.Add("µF");
				this.comboUnidad.SelectedIndex = 0;
			}
			if(this.comboTipo.SelectedIndex == 1)
			{
				this.comboUnidad.Items.Add("pF");
				this.comboUnidad.Items.Add("nF");
				this.comboUnidad.Items.Add("µF");
				this.comboUnidad.SelectedIndex = 0;
			}
			if(this.comboTipo.SelectedIndex == 2)
			{
				this.comboUnidad.Items.Add("pF");
				this.comboUnidad.Items.Add("nF");
				this.comboUnidad.Items.Add("µF");
				this.comboUnidad.SelectedIndex = 0;
			}
			if(this.comboTipo.SelectedIndex == 3)
			{
				this.comboUnidad.Items.Add("pF");
				this.comboUnidad.Items.Add("nF");
				this.comboUnidad.Items.Add("µF");
				this.comboUnidad.SelectedIndex = 0;
			}
		}
		/// <summary>
		/// Loads the three units whatever the type, so free-value mode has units before a type is
		/// picked.
		/// </summary>
		public void cargaUnidadesTodas()
		{
			this.comboUnidad.Items.Clear();
			this.comboUnidad.Items.Add("pF");
			this.comboUnidad.Items.Add("nF");
			this.comboUnidad.Items.Add("µF");
			this.comboUnidad.SelectedIndex = 0;
		}

		/// <summary>
		/// These four handlers show the soft keyboard only while one of the two text boxes has the
		/// focus.
		/// </summary>
		private void txtValor_GotFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = true;
		}

		private void txtValor_LostFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = false;
		}

		private void txtNombre_GotFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = true;
		}

		private void txtNombre_LostFocus(object sender, System.EventArgs e)
		{
			this.inputPanel1.Enabled = false;
		}

		/// <summary>
		/// Searches for transistor names that contain txtNombre's text and replaces the grid rows
		/// with the results. An empty name gives LIKE '%%', which matches every row whose name is
		/// not null.
		/// </summary>
		private void btBuscar_Click(object sender, System.EventArgs e)
		{
			eSQL.SqlCommand sqlTrans = conexion.CreateCommand();
			// Quotes in the name are doubled so that the typed text stays inside the SQL string
			// literal.
			sqlTrans.CommandText = "SELECT * FROM transistores WHERE nombre LIKE '%" + this.txtNombre.Text.Replace("'", "''") + "%';";
			eSQL.SqlDataReader readTrans = sqlTrans.ExecuteReader();
			// The rows are cleared only after the query has run, so a query that throws leaves the
			// previous results in place.
			tabla.Rows.Clear();
			while(readTrans.Read())
			{
				DataRow fila = tabla.NewRow();
				// The reader is read by position. Result column 2 goes to C, which comes last in
				// the grid, and columns 3 to 8 fill Ic through Encap. in that order.
				fila["Nombre"] = readTrans.GetString(0);
				fila["Tipo"] = readTrans.GetString(1);
				fila["Ic"] = readTrans.GetString(3);
				fila["Vce"] = readTrans.GetString(4);
				fila["Pot."] = readTrans.GetString(5);
				fila["Hfe"] = readTrans.GetString(6);
				fila["Frec."] = readTrans.GetString(7);
				fila["Encap."] = readTrans.GetString(8);
				fila["C"] = readTrans.GetString(2);
				tabla.Rows.Add(fila);
			}
			readTrans.Close();

			// Marks the newly added rows as unchanged in the set.
			datos.AcceptChanges();
			// The same view is assigned again on each search, and the grid shows the refilled
			// tabla through it.
			this.dataTrans.DataSource = vista;
		}

		private void menuAcerca_Click(object sender, System.EventArgs e)
		{
			// The Form2 instance is shown again on each click. Closing its window disposes it, so
			// a new one takes its place then.
			if(acerca.IsDisposed)
			{
				acerca = new Form2();
			}
			acerca.Show();
		}

		/// <summary>
		/// Picks the unit by size: from 1000000 up it uses MOhm, from 1000 up KOhm, and below that
		/// Ohm. For example, 4700 gives 4.7 KOhm and 2200000 gives 2.2 MOhm, written in the
		/// device's number format. Only NaN fails all three tests, and it gives an empty string.
		/// </summary>
		private String formato(double valor)
		{
			if(valor >= 1000000)
			{
				return (valor/1000000).ToString() + " MOhm"; 
			}
			else if(valor >= 1000 && valor < 1000000 )
			{
				return (valor/1000).ToString() + " KOhm";
			}
			else if(valor < 1000)
			{
				return valor.ToString() + " Ohm";
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Four bands (index 0) hide bt4 and put the multiplier bt3 right after bt2. Five bands
		/// show bt4 at 88, where bt3 was, and move bt3 to 112.
		/// </summary>
		private void comboBandas_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(comboBandas.SelectedIndex == 0)
			{
				bt4.Visible = false;
				bt3.Location = new Point(88,8);
			}
			else
			{
				bt4.Visible = true;
				bt3.Location = new Point(112,8);
			}
		}

		private void btVer_Click(object sender, System.EventArgs e)
		{
			// Passes both the package index and its text. comboCap's item order decides which
			// index goes with which name. A closed window is disposed and is made again.
			if(transistor.IsDisposed)
			{
				transistor = new Transistor();
			}
			// Formulario_Load sets comboCap.SelectedIndex to 0, so an item is already selected on
			// the first click.
			transistor.setImagen(comboCap.SelectedIndex,(String)comboCap.Items[comboCap.SelectedIndex]);
			transistor.Show();
		}

	}
}
