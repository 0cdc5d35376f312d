/*
 * Drives the Formulario window without a user, reaching its private controls by reflection. Each
 * test lays out a fresh SQLite database in its own temporary folder, points the current directory
 * there and shows the form so its Load handler reads that data. The test then sets fields, raises
 * Click on buttons and reads back labels, the grid and child windows. Message boxes that a button
 * opens are closed from Application.Idle so the click returns. The tests share the current
 * directory, the current culture and Application.OpenForms, so they must run one at a time.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

// Forms made on two threads at once crash Mono's Windows Forms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Electronica.Tests
{
	public class FormularioTests
	{
		/// <summary>
		/// Lays out the database where Formulario looks for it, made from the shipped schema with
		/// the given rows, then builds and shows Formulario as Main does, so Formulario_Load runs.
		/// </summary>
		private static Formulario Abrir(params String[][] filas)
		{
			String carpeta = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			// eSQL.SqlConnection strips the leading backslash of Database= and reads the rest
			// below the current folder, so this subfolder under carpeta is where the form's path
			// resolves.
			String ruta = Path.Combine(carpeta, "Archivos de programa", "Electronica");
			Directory.CreateDirectory(ruta);
			// This connection has no FailIfMissing, so Open creates trans.db. The eSQL connection
			// opens it later with FailIfMissing=True, so the file has to exist before the form
			// loads.
			using(SqliteConnection conexion = new SqliteConnection("Data Source=" + Path.Combine(ruta, "trans.db")))
			{
				conexion.Open();
				SqliteCommand comando = conexion.CreateCommand();
				// The schema script is read from the test binary's folder and run as one batch
				// before any rows go in.
				comando.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "trans.sql"));
				comando.ExecuteNonQuery();
				// Each row supplies up to nine values, bound by position to @p0..@p8 in the
				// table's column order.
				comando.CommandText = "INSERT INTO transistores VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)";
				foreach(String[] fila in filas)
				{
					// Clearing first keeps one set of @p parameters per row, since AddWithValue
					// would otherwise add a second @p0 for the next row.
					comando.Parameters.Clear();
					for(int i = 0; i < fila.Length; i++)
					{
						comando.Parameters.AddWithValue("@p" + i, fila[i]);
					}
					comando.ExecuteNonQuery();
				}
			}
			// This is set only after the using block has closed the setup connection, and before
			// the constructor, so Formulario's relative path resolves to this database.
			Environment.CurrentDirectory = carpeta;
			Formulario formulario = new Formulario();
			// Show returns at once, unlike ShowDialog, and it still raises Load.
			formulario.Show();
			return formulario;
		}

		private static T Campo<T>(Object objeto, String nombre)
		{
			// A wrong name makes GetField return null and GetValue throw, and a wrong T fails the
			// cast.
			return (T)objeto.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
		}

		/// <summary>
		/// Raises the control's Click event, as a tap on it does.
		/// </summary>
		private static void Pulsar(Object objeto, String nombre)
		{
			// OnClick is protected, so it is invoked by reflection. It runs the Click handlers
			// synchronously, even on a control that has no focus.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Campo<Control>(objeto, nombre), new Object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Presses the button, closes the message box that it shows and returns the box's title.
		/// </summary>
		private static String PulsarConAviso(Formulario formulario, String nombre)
		{
			String titulo = null;
			// This runs while the message box's modal loop is idle. It records the first modal
			// form's title and closes that form, which lets the blocked click return.
			EventHandler cerrar = (origen, argumentos) =>
			{
				foreach(Form caja in Application.OpenForms)
				{
					if(caja.Modal)
					{
						titulo = caja.Text;
						caja.Close();
						return;
					}
				}
			};
			// The handler is subscribed before the click because the box blocks inside it. The
			// finally removes the handler so later idle events leave other modal forms alone. The
			// result is null if no modal form appeared.
			Application.Idle += cerrar;
			try
			{
				Pulsar(formulario, nombre);
			}
			finally
			{
				Application.Idle -= cerrar;
			}
			return titulo;
		}

		/// <summary>
		/// Chooses a colour with its radio button, then puts it on a band with the band's button.
		/// </summary>
		private static void Banda(Formulario formulario, String color, String boton)
		{
			Campo<RadioButton>(formulario, color).Checked = true;
			Pulsar(formulario, boton);
		}

		private static void Buscar(Formulario formulario, String nombre)
		{
			Campo<TextBox>(formulario, "txtNombre").Text = nombre;
			Pulsar(formulario, "btBuscar");
		}

		private static String[] Conversion(Formulario formulario)
		{
			String[] etiquetas = { "lbPico", "lbNano", "lbMicro", "lbMili", "lbFaradio" };
			return Array.ConvertAll(etiquetas, etiqueta => Campo<Label>(formulario, etiqueta).Text);
		}

		[Fact]
		public void BuscarListaLosTransistoresQueCoinciden()
		{
			using(Formulario formulario = Abrir(
				new String[] { "BC548", "NPN", "B", "100mA", "30V", "500mW", "110-800", "300MHz", "TO-92" },
				new String[] { "BC558", "PNP", "B", "100mA", "30V", "500mW", "75-800", "150MHz", "TO-92" },
				new String[] { "2N3055", "NPN", "C", "15A", "60V", "115W", "20-70", "2.5MHz", "TO-3" }))
			{
				Buscar(formulario, "C54");
				// The view is read once and checked again after later searches, so each search
				// must refill the table behind this same view.
				DataView vista = (DataView)Campo<DataGrid>(formulario, "dataTrans").DataSource;
				// The value inserted third, "B", comes back as the last column, so the grid's
				// column order differs from the insert order.
				Assert.Equal(new Object[] { "BC548", "NPN", "100mA", "30V", "500mW", "110-800", "300MHz", "TO-92", "B" }, ((DataRowView)Assert.Single(vista)).Row.ItemArray);
				Buscar(formulario, "3055");
				Assert.Equal("2N3055", ((DataRowView)Assert.Single(vista))["Nombre"]);
				// An empty name matches all three rows.
				Buscar(formulario, "");
				Assert.Equal(3, vista.Count);
				// A quote in the name stays inside the SQL literal.
				Buscar(formulario, "O'B");
				Assert.Empty(vista);
			}
		}

		[Fact]
		public void CalcularDaElValorConSuTolerancia()
		{
			using(Formulario formulario = Abrir())
			{
				String coma = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				Assert.Equal("Error", PulsarConAviso(formulario, "btCalcular"));
				Banda(formulario, "radVioleta", "bt2");
				Assert.Equal("Error", PulsarConAviso(formulario, "btCalcular"));
				Assert.Equal("", Campo<Label>(formulario, "lbCantidad").Text);
				// Red 2, violet 7, orange ×1000 and gold ±5% give 27000 Ohm, shown as 27 KOhm. The
				// bounds are 27 × 0.95 = 25.65 and 27 × 1.05 = 28.35.
				Banda(formulario, "radRojo", "bt1");
				Banda(formulario, "radNaranja", "bt3");
				Banda(formulario, "radOro", "btT");
				Pulsar(formulario, "btCalcular");
				Assert.Equal("27 KOhm ±5%", Campo<Label>(formulario, "lbCantidad").Text);
				Assert.Equal("25" + coma + "65 KOhm", Campo<Label>(formulario, "lbMin").Text);
				Assert.Equal("28" + coma + "35 KOhm", Campo<Label>(formulario, "lbMax").Text);
				// Index 1 adds bt4 as a third digit, and calculating fails until that band is set.
				// Blue 6 then gives 276 × 1000, which is 276 KOhm.
				Campo<ComboBox>(formulario, "comboBandas").SelectedIndex = 1;
				Assert.Equal("Error", PulsarConAviso(formulario, "btCalcular"));
				Banda(formulario, "radAzul", "bt4");
				Pulsar(formulario, "btCalcular");
				Assert.Equal("276 KOhm ±5%", Campo<Label>(formulario, "lbCantidad").Text);
			}
		}

		[Fact]
		public void CalcularLeeElGrisLasDivisionesYSoloCuatroBandas()
		{
			using(Formulario formulario = Abrir())
			{
				String coma = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				Campo<ComboBox>(formulario, "comboBandas").SelectedIndex = 1;
				// White is put on bt4 while five bands are chosen. Going back to index 0 must
				// leave it out of the result.
				Banda(formulario, "radBlanco", "bt4");
				Campo<ComboBox>(formulario, "comboBandas").SelectedIndex = 0;
				Banda(formulario, "radGris", "bt1");
				Banda(formulario, "radRojo", "bt2");
				Banda(formulario, "radOro", "bt3");
				Banda(formulario, "radMarron", "btT");
				Pulsar(formulario, "btCalcular");
				// Grey 8, red 2, gold ×0.1 and brown ±1% give 8.2 Ohm. Silver ×0.01 then gives
				// 0.82 Ohm.
				Assert.Equal("8" + coma + "2 Ohm ±1%", Campo<Label>(formulario, "lbCantidad").Text);
				Banda(formulario, "radPlata", "bt3");
				Pulsar(formulario, "btCalcular");
				Assert.Equal("0" + coma + "82 Ohm ±1%", Campo<Label>(formulario, "lbCantidad").Text);
			}
		}

		[Fact]
		public void ConvertirLeeLaListaConComaYElValorEscrito()
		{
			CultureInfo cultura = Thread.CurrentThread.CurrentCulture;
			// With en-US the dot is the separator, yet the list entry "2,2" with its comma must
			// still read as 2.2. 2.2 nF gives 2200 pF, 0.0022 µF, 2.2E-06 mF and 2.2E-09 F.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			try
			{
				using(Formulario formulario = Abrir())
				{
					Assert.Equal("Error", PulsarConAviso(formulario, "btConvertir"));
					Campo<ComboBox>(formulario, "comboTipo").SelectedItem = "Ceramico";
					Campo<ComboBox>(formulario, "comboValores").SelectedItem = "2,2";
					Campo<ComboBox>(formulario, "comboUnidad").SelectedItem = "nF";
					Pulsar(formulario, "btConvertir");
					Assert.Equal(new String[] { "2200 pF", "2.2 nF", "0.0022 µF", "2.2E-06 mF", "2.2E-09 F" }, Conversion(formulario));
					// This radio button makes the conversion take the typed txtValor: 4.7 µF gives
					// 4700000 pF and 4.7E-06 F.
					Campo<RadioButton>(formulario, "radioCualquier").Checked = true;
					Campo<TextBox>(formulario, "txtValor").Text = "4.7";
					Campo<ComboBox>(formulario, "comboUnidad").SelectedItem = "µF";
					Pulsar(formulario, "btConvertir");
					Assert.Equal(new String[] { "4700000 pF", "4700 nF", "4.7 µF", "0.0047 mF", "4.7E-06 F" }, Conversion(formulario));
				}
			}
			finally
			{
				// The thread's culture is restored even on failure, because the later tests run on
				// the same thread.
				Thread.CurrentThread.CurrentCulture = cultura;
			}
		}

		[Fact]
		public void VerMuestraElEncapsuladoYLaImagenLoOculta()
		{
			using(Formulario formulario = Abrir())
			{
				Campo<ComboBox>(formulario, "comboCap").SelectedItem = "TO-220 AA";
				Pulsar(formulario, "btVer");
				Transistor vista = Campo<Transistor>(formulario, "transistor");
				Assert.True(vista.Visible);
				Assert.Equal("TO-220 AA", vista.Text);
				Assert.NotNull(Campo<PictureBox>(vista, "pictureBox1").Image);
				// Closing the window instead of tapping the image disposes it.
				vista.Close();
				// The field is read again after the button is pressed, because the window shown
				// may be a new instance.
				Pulsar(formulario, "btVer");
				vista = Campo<Transistor>(formulario, "transistor");
				Assert.True(vista.Visible);
				// Tapping the image hides the window and leaves it undisposed, unlike Close.
				Pulsar(vista, "pictureBox1");
				Assert.False(vista.Visible);
			}
		}

		[Fact]
		public void AcercaDeSeMuestraSeOcultaYVuelve()
		{
			using(Formulario formulario = Abrir())
			{
				MenuItem menu = Campo<MenuItem>(formulario, "menuAcerca");
				Form2 acerca = Campo<Form2>(formulario, "acerca");
				menu.PerformClick();
				Assert.True(acerca.Visible);
				Assert.NotNull(Campo<PictureBox>(acerca, "pictureBox1").Image);
				Pulsar(acerca, "btCerrar");
				Assert.False(acerca.Visible);
				menu.PerformClick();
				Assert.True(acerca.Visible);
				// After Close, the menu must still show an About window, so the field is read
				// again for the check.
				acerca.Close();
				menu.PerformClick();
				Assert.True(Campo<Form2>(formulario, "acerca").Visible);
			}
		}
	}
}
