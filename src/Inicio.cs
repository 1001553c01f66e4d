using System;
using System.Windows.Forms;
using System.IO;

    namespace ControlGPIB
    {
    /// <summary>
    /// Form principal desde el que se abren los ensayos
    /// </summary>
    public class Inicio : System.Windows.Forms.Form
        {
        private System.Windows.Forms.Button abre_ensayo;
        private System.Windows.Forms.Button abre_ensayo_por_ciclos;

        //Valores iniciales que copian los forms de ensayo al crearse
        public static int tiempo_muestreo=10;//duración de todo el ensayo en horas
        public static int periodo_muestreo=1000;//periodo de muestreo en ms
        public static int puerto=1;//puerto COM donde esta conectada la interfaz GPIB
        public static string dir=Path.GetFullPath("muestreo.txt");//directorio absoluto del fichero del muestreo

            public Inicio()
            {
                //Inicializa los componentes
                InitializeComponent();
            }
            /// <summary>
            /// Punto de entrada del programa
            /// </summary>
            [STAThread]
            static void Main()
            {
                Application.Run(new Inicio());
            }
        /*
        * Función que se ejecuta al clicar el botón "Ensayo"
        */
        private void abre_ensayo_Click(object sender, System.EventArgs e)
            {
                mostrar(new Ensayo());
            }
        /*
        * Función que se ejecuta al clicar el botón "Ensayo por ciclos"
        */
        private void abre_ensayo_por_ciclos_Click(object sender, System.EventArgs e)
            {
                mostrar(new Ensayo_por_ciclos());
            }
        /*
        * Muestra el form del ensayo, salvo que se haya cerrado ya al no poder abrir el puerto
        */
        private void mostrar(Form ensayo)
            {
                if(!ensayo.IsDisposed)
                    ensayo.Show(this);
            }
        /*
        * Función que se ejecuta cuando se cierra el form principal: cierra los forms de ensayo,
        * que finalizan el muestreo que tengan activo
        */
        private void cierre_del_form(object sender, System.Windows.Forms.FormClosingEventArgs e)
            {
                foreach(Form ensayo in OwnedForms)
                    ensayo.Close();
            }

        #region Generated Code
        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.abre_ensayo = new System.Windows.Forms.Button();
            this.abre_ensayo_por_ciclos = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // abre_ensayo
            // 
            this.abre_ensayo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.abre_ensayo.Location = new System.Drawing.Point(23, 22);
            this.abre_ensayo.Name = "abre_ensayo";
            this.abre_ensayo.Size = new System.Drawing.Size(160, 42);
            this.abre_ensayo.TabIndex = 0;
            this.abre_ensayo.Text = "Ensayo";
            this.abre_ensayo.UseVisualStyleBackColor = true;
            this.abre_ensayo.Click += new System.EventHandler(this.abre_ensayo_Click);
            // 
            // abre_ensayo_por_ciclos
            // 
            this.abre_ensayo_por_ciclos.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.abre_ensayo_por_ciclos.Location = new System.Drawing.Point(203, 22);
            this.abre_ensayo_por_ciclos.Name = "abre_ensayo_por_ciclos";
            this.abre_ensayo_por_ciclos.Size = new System.Drawing.Size(160, 42);
            this.abre_ensayo_por_ciclos.TabIndex = 1;
            this.abre_ensayo_por_ciclos.Text = "Ensayo por ciclos";
            this.abre_ensayo_por_ciclos.UseVisualStyleBackColor = true;
            this.abre_ensayo_por_ciclos.Click += new System.EventHandler(this.abre_ensayo_por_ciclos_Click);
            // 
            // Inicio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 86);
            this.Controls.Add(this.abre_ensayo_por_ciclos);
            this.Controls.Add(this.abre_ensayo);
            this.Name = "Inicio";
            this.Text = "ControlGPIB";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cierre_del_form);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
