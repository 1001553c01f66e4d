namespace ControlGPIB
{
	partial class Ensayo_por_ciclos
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ensayo_por_ciclos));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.envia_voltaje = new System.Windows.Forms.Button();
			this.tiempo_muestreo = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.periodo_muestreo = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.desactiva_salida = new System.Windows.Forms.Button();
			this.activa_salida = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label_fuerza = new System.Windows.Forms.Label();
			this.inicia_muestreo = new System.Windows.Forms.Button();
			this.fin_muestreo = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.progreso = new System.Windows.Forms.ProgressBar();
			this.puertoGPIB = new AxMSCommLib.AxMSComm();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label5 = new System.Windows.Forms.Label();
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.tiempo_muestreo.SuspendLayout();
			this.periodo_muestreo.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.puertoGPIB)).BeginInit();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.comboBox1);
			this.groupBox1.Controls.Add(this.envia_voltaje);
			this.groupBox1.Location = new System.Drawing.Point(31, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(432, 78);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Voltaje";
			// 
			// comboBox1
			// 
			this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Items.AddRange(new object[] {
			"0V",
			"1V",
			"2V",
			"3V",
			"4V",
			"5V",
			"6V",
			"7V",
			"8V",
			"9V",
			"10V",
			"11V",
			"12V",
			"13V",
			"14V",
			"15V",
			"16V",
			"17V",
			"18V",
			"19V",
			"20V"});
			this.comboBox1.Location = new System.Drawing.Point(74, 34);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.comboBox1.Size = new System.Drawing.Size(103, 23);
			this.comboBox1.TabIndex = 2;
			this.comboBox1.Text = "0V";
			// 
			// envia_voltaje
			// 
			this.envia_voltaje.Location = new System.Drawing.Point(226, 34);
			this.envia_voltaje.Name = "envia_voltaje";
			this.envia_voltaje.Size = new System.Drawing.Size(97, 23);
			this.envia_voltaje.TabIndex = 1;
			this.envia_voltaje.Text = "Enviar Voltaje";
			this.envia_voltaje.UseVisualStyleBackColor = true;
			this.envia_voltaje.Click += new System.EventHandler(this.envia_voltaje_Click);
			// 
			// tiempo_muestreo
			// 
			this.tiempo_muestreo.Controls.Add(this.label1);
			this.tiempo_muestreo.Controls.Add(this.textBox1);
			this.tiempo_muestreo.Location = new System.Drawing.Point(31, 264);
			this.tiempo_muestreo.Name = "tiempo_muestreo";
			this.tiempo_muestreo.Size = new System.Drawing.Size(199, 77);
			this.tiempo_muestreo.TabIndex = 3;
			this.tiempo_muestreo.TabStop = false;
			this.tiempo_muestreo.Text = "Duración total del muestreo";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(131, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Horas";
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(23, 35);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(100, 21);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "10";
			this.textBox1.TextChanged += new System.EventHandler(this.tiempo_muestreo_modificado);
			// 
			// periodo_muestreo
			// 
			this.periodo_muestreo.Controls.Add(this.label4);
			this.periodo_muestreo.Controls.Add(this.textBox2);
			this.periodo_muestreo.Location = new System.Drawing.Point(257, 264);
			this.periodo_muestreo.Name = "periodo_muestreo";
			this.periodo_muestreo.Size = new System.Drawing.Size(206, 77);
			this.periodo_muestreo.TabIndex = 10;
			this.periodo_muestreo.TabStop = false;
			this.periodo_muestreo.Text = "Periodo del muestreo";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(121, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(68, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Milisegundos";
			// 
			// textBox2
			// 
			this.textBox2.Location = new System.Drawing.Point(15, 36);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(100, 20);
			this.textBox2.TabIndex = 0;
			this.textBox2.Text = "172";
			this.textBox2.TextChanged += new System.EventHandler(this.frecuencia_muestreo_modificada);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.desactiva_salida);
			this.groupBox3.Controls.Add(this.activa_salida);
			this.groupBox3.Location = new System.Drawing.Point(31, 347);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(432, 64);
			this.groupBox3.TabIndex = 11;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Activar/Desactivar salida fuente";
			// 
			// desactiva_salida
			// 
			this.desactiva_salida.Location = new System.Drawing.Point(226, 30);
			this.desactiva_salida.Name = "desactiva_salida";
			this.desactiva_salida.Size = new System.Drawing.Size(140, 23);
			this.desactiva_salida.TabIndex = 1;
			this.desactiva_salida.Text = "Desactivar Salida";
			this.desactiva_salida.UseVisualStyleBackColor = true;
			this.desactiva_salida.Click += new System.EventHandler(this.desactiva_salida_Click);
			// 
			// activa_salida
			// 
			this.activa_salida.Location = new System.Drawing.Point(46, 30);
			this.activa_salida.Name = "activa_salida";
			this.activa_salida.Size = new System.Drawing.Size(140, 23);
			this.activa_salida.TabIndex = 0;
			this.activa_salida.Text = "Activar Salida";
			this.activa_salida.UseVisualStyleBackColor = true;
			this.activa_salida.Click += new System.EventHandler(this.activa_salida_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label_fuerza);
			this.groupBox2.Location = new System.Drawing.Point(507, 146);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(200, 47);
			this.groupBox2.TabIndex = 12;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Corriente máxima útima hora";
			// 
			// label_fuerza
			// 
			this.label_fuerza.AutoSize = true;
			this.label_fuerza.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_fuerza.Location = new System.Drawing.Point(91, 25);
			this.label_fuerza.Name = "label_fuerza";
			this.label_fuerza.Size = new System.Drawing.Size(32, 17);
			this.label_fuerza.TabIndex = 0;
			this.label_fuerza.Text = "0 A";
			// 
			// inicia_muestreo
			// 
			this.inicia_muestreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.inicia_muestreo.Location = new System.Drawing.Point(534, 309);
			this.inicia_muestreo.Name = "inicia_muestreo";
			this.inicia_muestreo.Size = new System.Drawing.Size(160, 42);
			this.inicia_muestreo.TabIndex = 13;
			this.inicia_muestreo.Text = "Iniciar muestreo";
			this.inicia_muestreo.UseVisualStyleBackColor = true;
			this.inicia_muestreo.Click += new System.EventHandler(this.inicia_muestreo_Click);
			// 
			// fin_muestreo
			// 
			this.fin_muestreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fin_muestreo.Location = new System.Drawing.Point(534, 371);
			this.fin_muestreo.Name = "fin_muestreo";
			this.fin_muestreo.Size = new System.Drawing.Size(160, 31);
			this.fin_muestreo.TabIndex = 14;
			this.fin_muestreo.Text = "Finalizar muestreo";
			this.fin_muestreo.UseVisualStyleBackColor = true;
			this.fin_muestreo.Click += new System.EventHandler(this.fin_muestreo_Click);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(579, 236);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 15);
			this.label2.TabIndex = 15;
			this.label2.Text = "Progreso";
			// 
			// progreso
			// 
			this.progreso.Location = new System.Drawing.Point(526, 254);
			this.progreso.Name = "progreso";
			this.progreso.Size = new System.Drawing.Size(168, 23);
			this.progreso.TabIndex = 16;
			// 
			// puertoGPIB
			// 
			this.puertoGPIB.Enabled = true;
			this.puertoGPIB.Location = new System.Drawing.Point(669, 31);
			this.puertoGPIB.Name = "puertoGPIB";
			this.puertoGPIB.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("puertoGPIB.OcxState")));
			this.puertoGPIB.Size = new System.Drawing.Size(38, 38);
			this.puertoGPIB.TabIndex = 17;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.textBox3);
			this.groupBox4.Location = new System.Drawing.Point(31, 97);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(432, 65);
			this.groupBox4.TabIndex = 18;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Duración 1er ciclo (Ciclo de funcionamiento)";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(190, 34);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(35, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Horas";
			// 
			// textBox3
			// 
			this.textBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox3.Location = new System.Drawing.Point(84, 29);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(100, 21);
			this.textBox3.TabIndex = 1;
			this.textBox3.TextChanged += new System.EventHandler(this.duracion_ciclo1);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.textBox4);
			this.groupBox5.Location = new System.Drawing.Point(31, 171);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(432, 65);
			this.groupBox5.TabIndex = 19;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Duración 2º ciclo (Ciclo de parada)";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(190, 33);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(35, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "Horas";
			// 
			// textBox4
			// 
			this.textBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox4.Location = new System.Drawing.Point(84, 28);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new System.Drawing.Size(100, 21);
			this.textBox4.TabIndex = 1;
			this.textBox4.TextChanged += new System.EventHandler(this.duracion_ciclo2);
			// 
			// Ensayo_por_ciclos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(719, 432);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.puertoGPIB);
			this.Controls.Add(this.progreso);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.fin_muestreo);
			this.Controls.Add(this.inicia_muestreo);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.periodo_muestreo);
			this.Controls.Add(this.tiempo_muestreo);
			this.Controls.Add(this.groupBox1);
			this.Name = "Ensayo_por_ciclos";
			this.Text = "Ensayo por ciclos";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cierre_del_form);
			this.groupBox1.ResumeLayout(false);
			this.tiempo_muestreo.ResumeLayout(false);
			this.tiempo_muestreo.PerformLayout();
			this.periodo_muestreo.ResumeLayout(false);
			this.periodo_muestreo.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.puertoGPIB)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button envia_voltaje;
		private System.Windows.Forms.GroupBox tiempo_muestreo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.GroupBox periodo_muestreo;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button desactiva_salida;
		private System.Windows.Forms.Button activa_salida;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label_fuerza;
		private System.Windows.Forms.Button inicia_muestreo;
		private System.Windows.Forms.Button fin_muestreo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ProgressBar progreso;
		private AxMSCommLib.AxMSComm puertoGPIB;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox4;
	}
}
