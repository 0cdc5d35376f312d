/*
 * Builds a small window with a picture, a text label and a close button; the picture comes from an
 * image list filled from the form's resources, and closing only hides the form so the same
 * instance can be shown again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Electronica
{
	/// <summary>
	/// Summary description for Form2.
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btCerrar;
		private System.Windows.Forms.Label lbAcerca;
		private System.Windows.Forms.ImageList imageList1;
		public Form2() {
			InitializeComponent();

		}


		protected override void Dispose( bool disposing ) {
			if(disposing)
			{
				imageList1.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.btCerrar = new System.Windows.Forms.Button();
			this.lbAcerca = new System.Windows.Forms.Label();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(104, 24);
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.ParentChanged += new System.EventHandler(this.pictureBox1_ParentChanged);
			// 
			// imageList1
			// 
			System.Resources.ResourceManager resources = new 
				System.Resources.ResourceManager(typeof (Form2));
			imageList1.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
			imageList1.ImageSize = new System.Drawing.Size(32, 32);
			// 
			// btCerrar
			// 
			this.btCerrar.Location = new System.Drawing.Point(80, 224);
			this.btCerrar.Size = new System.Drawing.Size(80, 32);
			this.btCerrar.Text = "Cerrar";
			this.btCerrar.Click += new System.EventHandler(this.btCerrar_Click);
			// 
			// lbAcerca
			// 
			this.lbAcerca.Font = new System.Drawing.Font("Verdana", 10, System.Drawing.FontStyle.Regular);
			this.lbAcerca.Location = new System.Drawing.Point(32, 88);
			this.lbAcerca.Size = new System.Drawing.Size(176, 80);
			this.lbAcerca.Text = "(c) 2006 por Autor Ejemplo.\nPara cualquier comentario o sugerencia: autor@correo.example";
			this.lbAcerca.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// Form2
			// 
			this.BackColor = System.Drawing.Color.DarkGray;
			this.Controls.Add(this.lbAcerca);
			this.Controls.Add(this.btCerrar);
			this.Controls.Add(this.pictureBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Text = "Form2";
			this.Load += new System.EventHandler(this.Form2_Load);

		}
		#endregion

		private void Form2_Load(object sender, System.EventArgs e) {
			// Index 0 is the only image added to the list in InitializeComponent.
			pictureBox1.Image= imageList1.Images[0];
		}

		private void btCerrar_Click(object sender, System.EventArgs e) {
			Hide();
		}

		private void pictureBox1_ParentChanged(object sender, System.EventArgs e)
		{
		}
	}
}
