/*
 * Shows one of thirteen resource images in a fixed-size window with a caption the caller chooses
 * through setImagen. Clicking the picture hides the form instead of closing it, so the same
 * instance can be shown again.
 */
namespace Electronica
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using System.Resources;

    public class Transistor : System.Windows.Forms.Form
    {
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
       
        public Transistor()
        {
            // InitializeComponent later overwrites this caption.
            this.Text= "Vista Transistor";
            InitializeComponent();
            imageList1.ImageSize=new Size(240,207);
        }

        protected override void Dispose( bool disposing )
        {
			if(disposing)
			{
				imageList1.Dispose();
			}
			base.Dispose( disposing );
        }

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Método necesario para admitir el Diseñador. No se puede modificar
		/// el contenido de este método con el editor de código.
		/// </summary>
		private void InitializeComponent()
		{	
			System.Resources.ResourceManager manager = new System.Resources.ResourceManager(typeof(Transistor));
			this.imageList1 = new System.Windows.Forms.ImageList();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource1"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource2"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource3"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource4"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource5"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource6"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource7"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource8"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource9"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource10"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource11"))));
			this.imageList1.Images.Add(((System.Drawing.Image)(manager.GetObject("resource12"))));
			this.imageList1.ImageSize = new System.Drawing.Size(240, 207);
			this.pictureBox1.Location = new System.Drawing.Point(0, 16);
			this.pictureBox1.Size = new System.Drawing.Size(240, 207);
			this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(16, 232);
			this.label1.Size = new System.Drawing.Size(208, 24);
			this.label1.Text = "Pincha la imagen para cerrar...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Text = "Tansistor";
			this.Load += new System.EventHandler(this.Transistor_Load);
		}
		#endregion


		private void btCerrar_Click(object sender, System.EventArgs e)
		{
			this.Close();		   
		}

		private void Transistor_Load(object sender, System.EventArgs e)
		{
			imageList1.ImageSize=new Size(240,207);
		}

		private void pictureBox1_Click(object sender, System.EventArgs e)
		{
			// Hiding keeps the form and its image list alive for reuse.
			this.Hide();
		}
		
		public void setImagen(int i,String s)
		{
			// i must be 0 to 12, the indices of the thirteen images added in InitializeComponent.
			pictureBox1.Image=imageList1.Images[i];
			this.Text=s;
		}


    }
}
