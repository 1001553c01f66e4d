using System;
using System.Windows.Forms;
using System.IO;

    namespace ControlGPIB
    {
    /// <summary>
    /// Clase que gestionará el ensayo
    /// </summary>
    public class Ensayo : System.Windows.Forms.Form
        {
        private System.ComponentModel.IContainer components; 
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button envia_voltaje;
        private System.Windows.Forms.GroupBox tiempo_muestreo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button inicia_muestreo;
        private System.Windows.Forms.ProgressBar progreso;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button desactiva_salida;
        private System.Windows.Forms.Button activa_salida;
        private System.Windows.Forms.ComboBox comboBox1;
        private AxMSCommLib.AxMSComm puertoGPIB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox frecuencia_muestreo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button fin_muestreo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label_fuerza;
        private bool activo=false;

        private StreamWriter sw;

        //Timer que actuará cada ciertos ms realizando un muestreo, se inicializará en el evento inicia_muestreo_Click
        //és el evento responsable de hacer el muestreo
        private System.Windows.Forms.Timer tReloj;
        
        //Timer que saltará cuando se cumpla el tiempo de muestreo, se inicializa en el evento inicia_muestreo_Click
        //es el evento responsable de finalizar el muestreo
        private System.Windows.Forms.Timer final;

        //Timer que se ejecutará cada hora siendo responsable de borrar la variable que lleva la corriente máxima de la ultima hora
        //se inicializa cuando empieza el muestreo pero se iniciará con 3s de retraso
        private System.Windows.Forms.Timer fuerza_hora;

        //Timer que es el responsable de hacer un retraso de 3 segundos antes de iniciar el timer "fuerza_hora"
        //se ejecuta una sola vez y se detiene a sí mismo
        private System.Windows.Forms.Timer retraso_inicial_fuerza_hora;

        /// <summary>
        /// These start values are copied from Inicio when the form is built. Later edits change
        /// only this form's copies.
        /// </summary>
        private int tiempoMuestreo=Inicio.tiempo_muestreo;//indica la duración de todo el ensayo
        private int periodoMuestreo=Inicio.periodo_muestreo;//indica cada cuantos ms se envia el comando para recuperar los datos
        private int puerto = Inicio.puerto;//Puerto donde esta conectada la interfaz GPIV
        private string dir=Inicio.dir;//directorio absoluto donde se guarda el fichero del muestreo

        private int numero_muestra;//muestra que lleva el muestreo ->progreso de la barra
        private double fuerza_max_hora;//retorna el valor de la máxima intensidad de la ultima hora
            /// <summary>
            /// Funcion a la que llamará el form principal al inciarse el ensayo
            /// </summary>
            public Ensayo()
            {
                //Inicializa los componentes
                InitializeComponent();
                textBox1.Text=tiempoMuestreo.ToString();
                textBox2.Text=periodoMuestreo.ToString();
                iniciaPuerto();
            }
            /// <summary>
            /// Función para inicializar el puerto serie
            /// </summary>
            private void iniciaPuerto()
            {
                // Inicializamos el puerto del PC
                puertoGPIB.RTSEnable = true;
                puertoGPIB.CommPort = (short)puerto;
                // The OnComm receive event fires once 10 characters are buffered. Replies shorter
                // than that wait until more data arrives.
                puertoGPIB.RThreshold = 10;
                puertoGPIB.Settings = "9600,n,8,1";
                puertoGPIB.DTREnable = true;
                puertoGPIB.Handshaking = MSCommLib.HandshakeConstants.comRTS;
                // InputLen 0 makes each read of Input return the whole receive buffer, so one
                // event can carry more than one reply.
                puertoGPIB.InputLen = 0;
                puertoGPIB.NullDiscard = false;
                puertoGPIB.OnComm += new EventHandler(this.OnComm);

                try
                {
                    // If opening fails, the form closes right after the message. Nothing else in
                    // the form checks that the port is open.
                    puertoGPIB.PortOpen = true;
                }
                catch(Exception ex)
                {
                    MessageBox.Show(this,"El puerto no se puede abrir","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    Close();
                }
            }
        
            /// <summary>
            /// Guarda en espera a recibirse productos del puerto
            /// Queda a la espera de recibir datos del puerto y seguidamente llama a la función que escribirá los datos
            /// en el archivo
            /// </summary>
            private void OnComm(object sender, System.EventArgs e)
            {
                // Other comm events, such as errors or line changes, are ignored.
                if (puertoGPIB.CommEvent == (short)MSCommLib.OnCommConstants.comEvReceive)
                {
                    this.dar_formato((string)puertoGPIB.Input);
                }    
            }
            /// <summary>
            /// Función que escribe en el archivo de texto
            /// </summary>
            private void guardar_en_fichero(string e)
            {
                // Time of the sample in seconds, with the first sample at 0. For example, with a
                // 500 ms period, sample 1 gives 0 s and sample 3 gives 1.0 s. It uses the counter
                // at the moment the reply arrives, not the moment it was requested, and the period
                // of the running timer, not the one edited in the box since.
                double tiempo=numero_muestra*((double)tReloj.Interval/1000)-((double)tReloj.Interval/1000);
            
                sw.WriteLine(e+"     "+numero_muestra+"    "+tiempo);
            }
            /// <summary>
            /// Función que separa la intensidad procedente de la fuente
            /// </summary>
            private void dar_formato(string e)
            {
                if(!activo) return;//una respuesta que llega tras finalizar el muestreo se descarta
                //Guarda los datos en el fichero TXT
                if (e[7].ToString()=="+" || e[6].ToString()=="+" || e[7].ToString()=="-" || e[6].ToString()=="-")
                {
                    //escribir en el archivo
                    int punto=e.IndexOf(".");
                    int E=e.IndexOf("E");
                
                    double fuerza=double.Parse(e.Substring(punto+1,(E-punto-1)));
                    int exponente;
                    // The sign and the single digit after "E" are read as the exponent, so the
                    // reply is expected to have the shape digit '.' digits 'E' sign digit.
                    exponente=int.Parse(e.Substring(E+1,2));
                    // Worked example for the reply "1.2345E+00": punto=1, E=6, the fraction digits
                    // "2345" parse to 2345, and the exponent is 0. The division gives
                    // 2345/10^(4-0)=0.2345, and the next line adds 1*10^0, so the result is
                    // 1.2345.
                    fuerza=fuerza/(Math.Pow(10,(E-punto-1-exponente)));
                    // Only the first character is taken as the integer part, so the value before
                    // the point must be a single digit.
                    fuerza=int.Parse(e[0].ToString())*Math.Pow(10,exponente)+fuerza;
                    this.guardar_en_fichero(fuerza.ToString());

                    // fuerza_max_hora only ever grows here. It is lowered only by the hourly timer
                    // resetting it to 0.
                    if(fuerza>fuerza_max_hora)
                    {
                        fuerza_max_hora=fuerza;
                    }

                }
            }

        /*
        * Empieza a hacer el muestreo 
        */
        private void inicia_muestreo_Click(object sender, System.EventArgs e)
            {
                //si no hay ningun muestreo activo procede, sino avisa
                if(activo==false)
                {
                    //select donde se debe comprobar que el tiempo de muestreo lo comporta el puerto de comunicación (la constante periodoMuestreo)
                    if(periodoMuestreo>=200)
                    {
                        //una casilla de duración vacía guarda 0 horas, que el timer "final" no admite
                        if(tiempoMuestreo<1)
                        {
                            MessageBox.Show(this,"Numero incorrecto\rEl numero debe estar entre 1 y 596\ry no puede contener caracteres que no sean numeros ","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            return;
                        }
                        //probar a crear el archivo
                        try 
                        {
                            // The file at dir is created or overwritten, so each run replaces the
                            // previous log.
                            sw = new StreamWriter(dir);
                        }
                        catch(Exception ex) 
                        {
                            MessageBox.Show(this,"Ruta de fichero erronea","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                            // The port is closed before Close so the closing handler finds no
                            // active run and does not touch the writer.
                            puertoGPIB.PortOpen=false;
                            Close();
                            return;
                        }

                        //se crea el timer
                        tReloj=new System.Windows.Forms.Timer();
                        tReloj.Interval=periodoMuestreo;
                        tReloj.Tick+= new EventHandler(recibir_intensidad);

                        //creo un segundo timer interno que controlará el tiempo de finalización del muestreo
                        final=new System.Windows.Forms.Timer();
                        // Hours converted to ms. This cannot overflow while tiempoMuestreo stays
                        // within 1..596.
                        final.Interval=tiempoMuestreo*3600000;
                        final.Tick+=new EventHandler(finalizar_muestreo);

                        //creo el timer que controla el máximo de intensidad cada hora
                        fuerza_hora=new System.Windows.Forms.Timer();
                        fuerza_hora.Interval=3600000;//3600000 es el número de ms que tiene una hora
                        fuerza_hora.Tick+=new EventHandler(borrar_fuerza_max);
                        //creo el timer de retraso inical
                        retraso_inicial_fuerza_hora=new Timer();
                        retraso_inicial_fuerza_hora.Interval=3000;//3s de retraso antes de iniciar el "fuerza_hora" interval
                        retraso_inicial_fuerza_hora.Tick+=new EventHandler(iniciar_fuerza_hora);

                        progreso.Value=0;//Reinicia la barra de progreso
                        numero_muestra=0;//Se inicializa la variable que lleva el número de muestras tomadas
                        activo=true;//indico que el muestreo está activo

                        // "REN\r" goes out before every instrument command in this form. Keep that
                        // pairing when adding commands.
                        puertoGPIB.Output = "REN\r";//modo colaboración

                        puertoGPIB.Output = "OUTP:STAT 1\r";//Activo la salida de la fuente

                        //iniciados los timers, el que hace el muestreo cada "periodoMuestreo" (tiempo indicado por el usuario)
                        //y el que finaliza todo el muestreo después de "tiempoMuestreo" (tiempo indicado por el usuario)
                        retraso_inicial_fuerza_hora.Start();//retraso de 3 segundos antes de empezar a contar la corriente máxima de la ultima hora
                        // The sampling and end timers start after activo is set and the writer is
                        // open, because their handlers use both.
                        tReloj.Start();
                        final.Start();
                    }
                    else
                    {
                        MessageBox.Show(this,"El periodo de muestreo debe ser como mínimo de 200 ms\rA menor periodo mayor probabilidad de perdida de algun dato y \rmenor precisión en el tiempo de muestreo.","Advertencia",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(this,"Ya se ha iniciado el muestreo","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                }
            }
        /*
        * Esta función pide la medida de la intensidad por el puerto y actualiza el progreso
        */
        private void recibir_intensidad(object sender, System.EventArgs e)
            {
                // "a\r" is sent just before each current query.
                puertoGPIB.Output = "a\r";//devolver la medida actual
                puertoGPIB.Output="MEAS:CURR?\r";//pedir la medida actual

                // The counter is bumped when the request is sent. The reply that arrives later is
                // logged with this number.
                numero_muestra++;
                try
                {
                    // Percentage of samples taken against the total expected. For example, 10 h at
                    // 1000 ms gives 36,000,000/1000 = 36000 samples, so sample 360 shows 1%. It uses
                    // the running timers, not the boxes edited since. A value above 100 makes the
                    // bar throw, and so does a total of zero (a period longer than the run). The
                    // catch turns both cases into a full bar.
                    progreso.Value=(numero_muestra*100)/(final.Interval/tReloj.Interval);
                }
                catch(Exception ex)
                {
                    progreso.Value=100;
                }
                // This shows the maximum from replies already received, so it lags one period
                // behind the request just sent.
                label_fuerza.Text=fuerza_max_hora.ToString()+" A";
            }

        /*
        * Función llamada por el timer "final" que se ejecuta automáticamente cuando pasa el número de ms indicados 
        * por el usuario en el muestreo, también se puede llamar clicando el botón "Finalizar muestreo"
        */
        private void finalizar_muestreo(object sender, System.EventArgs e)
        {
            //si está el muestreo activo lo secciona sino lo advierte
            if(activo)//si mediante el botón quieren finalizar el muestro por algun hecho imprevisto
            {
                //se detienen los temporizadores para que permanezcan pasivos por si no se cierra 
                //la ventana del programa aun
                tReloj.Stop();
                final.Stop();
                retraso_inicial_fuerza_hora.Stop();//también el retraso, por si se finaliza en los 3 primeros segundos
                fuerza_hora.Stop();

                puertoGPIB.Output = "REN\r";//modo colaboración

                puertoGPIB.Output = "OUTP:STAT 0\r";//Desactivo la salida de la fuente

                // The bar is forced to full even when the run is ended early by the button.
                progreso.Value=100;//indica que no hay más progreso que hacer ya que se ha acabado
                activo=false;//desactivo el muestreo

                // Closing the writer flushes the buffered lines to disk. Replies that arrive after
                // this point are dropped by dar_formato.
                sw.Close();//cerrar el fichero de texto para que se puedan ver los resultados finales

                puertoGPIB.Output = "REN\r";//modo colaboración

                // The output voltage is set to 0 after the output is switched off, so the next run
                // starts from 0 V unless a voltage is sent.
                puertoGPIB.Output = "SOUR:VOLT 0\r";//indica un voltaje de salida de 0 para que el led deje de parpadear

                MessageBox.Show(this,"Muestreo finalizado","OK",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);//avisa que ha finalizado el muestreo
            }
            else
            {
                MessageBox.Show(this,"No hay ningun muestreo activo","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
        }
        /*
        * Función que se se ejecuta al clicar el botón "Enviar voltaje"
        * sirve para enviar un voltage elegido por el combobox
        */
        private void envia_voltaje_Click(object sender, System.EventArgs e)
        {
            string valor="0";

            try  
            { 
                // SelectedItem is null when nothing is chosen from the list, and typed text is not
                // read. That case lands in the catch with the message below.
                valor=comboBox1.SelectedItem.ToString();//se recoje el valor del combobox
                int v=valor.IndexOf("V");//se busca el lugar en el que se encuentra la "V"
                // This keeps the text before "V". For example, "12V" sends "SOUR:VOLT 12".
                valor=valor.Substring(0,v);//elimino "V"

                puertoGPIB.Output = "REN\r";//modo colaboración

                puertoGPIB.Output = "SOUR:VOLT "+valor+"\r";//indico a la fuente que voltage se debe indicar
            }
            catch(Exception ex)   
            {   
                MessageBox.Show(this,"No ha indicado el voltaje","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
        }
        /*
        * Función que se se ejecuta al clicar el botón "Activar salida fuente"
        * sirve para activar la salida de la fuente y que los led se enciendan
        */
        private void activa_salida_Click(object sender, System.EventArgs e)
        {
            puertoGPIB.Output = "REN\r";//modo colaboración

            puertoGPIB.Output = "OUTP:STAT 1\r";//Activo la salida de la fuente
        }
        /*
        * Función que se se ejecuta al clicar el botón "Desactivar salida fuente"
        * sirve para desactivar la salida de la fuente y que los led dejen de encenderse
        */
        private void desactiva_salida_Click(object sender, System.EventArgs e)
        {
            puertoGPIB.Output = "REN\r";//modo colaboración
                
            puertoGPIB.Output = "OUTP:STAT 0\r";//Desactivo la salida de la fuente
        }








        /*-----------------------
        * FUNCIONES DE APOYO
        -------------------------*/
        /*
        * Función que se ejecuta cuando se modifica el picker de tiempo de muestreo
        * comprueba que el dato es correcto
        */
        private void tiempo_muestreo_modificado(object sender, System.EventArgs e)
        {
            try
            {
                // An empty box stores 0 instead of showing an error, so the user can clear the box
                // while typing.
                if(textBox1.Text=="")
                    tiempoMuestreo=0;
                else
                {
                    // The 596 hour ceiling keeps tiempoMuestreo*3600000 inside int: 596*3600000 =
                    // 2,145,600,000, which is below 2,147,483,647. Both the "final" interval and
                    // the progress formula rely on this.
                    if(Int32.Parse(textBox1.Text)>596||Int32.Parse(textBox1.Text)<1)//aprovecho que puedo asignarle el intervalo
                        throw new Exception();//sirve para que el catch capture
                    else
                        tiempoMuestreo=Int32.Parse(textBox1.Text);//Maximo 596 horas son casi 25 días de muestreo, mínimo 1 hora
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(this,"Numero incorrecto\rEl numero debe estar entre 1 y 596\ry no puede contener caracteres que no sean numeros ","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                // On bad input the value falls back to the default taken from Inicio, and the box
                // is rewritten with it.
                tiempoMuestreo=Inicio.tiempo_muestreo;
                textBox1.Text=tiempoMuestreo.ToString();
            }
        }
        /*
        * Función que se ejecuta cuando se modifica el picker de frecuencia de muestreo
        * comprueba que el dato es correcto
        */
        private void frecuencia_muestreo_modificada(object sender, System.EventArgs e)
        {
            try
            {
                if(textBox2.Text=="")
                    periodoMuestreo=0;
                else
                {
                    // This only checks for at least 1. The 200 ms minimum is enforced when
                    // sampling starts, not here.
                    if(Int32.Parse(textBox2.Text) <1)
                        throw new Exception();
                    else
                        periodoMuestreo=Int32.Parse(textBox2.Text);
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(this,"Numero incorrecto\rEl numero debe estar entre 200 y 2147483647\ry no puede contener caracteres que no sean numeros ","Error",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                periodoMuestreo=Inicio.periodo_muestreo;
                textBox2.Text=periodoMuestreo.ToString();
            }
        }
 
        
        /*
        * Función que se ejecuta una vez tras el retraso inicial para iniciar el timer horario
        * que reinicia la corriente máxima de la ultima hora
        */
        private void iniciar_fuerza_hora(object sender, System.EventArgs e)
            {
            // The hourly timer takes over the reset from here, and the delay timer stops itself so
            // this runs only once per run.
            fuerza_hora.Start();
            fuerza_max_hora=0;
            retraso_inicial_fuerza_hora.Stop();
            }
        private void borrar_fuerza_max(object sender, System.EventArgs e)
            {
                fuerza_max_hora=0;
            }
        /*
        * Función que se ejecuta cunado cierran el form para detener los timers
        */
        private void cierre_del_form(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // A run still active when the window closes is ended first, which switches the
                // output off and closes the file. Any exception during close is swallowed so the
                // form always closes.
                if(activo==true)
                    finalizar_muestreo(sender,e);
                puertoGPIB.PortOpen=false;
            }
            catch(Exception ex)
            {
                // nada que hacer
            }
        }
        
        /*
        * Función que se se ejecuta al clicar el botón "Finalizar muestreo"
        * sirve para concluir el muestreo aunque no haya vencido el tiempo assignado
        */
        private void fin_muestreo_Click(object sender, System.EventArgs e)
        {
          finalizar_muestreo(sender,e);        
        }










        #region Generated Code
        /// <summary>
        /// Destruye los recursos que pueda estar utilizando
        /// </summary>
        /// <param name="disposing">true si se deben liberar los recursos administrados</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components !=null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ensayo));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.envia_voltaje = new System.Windows.Forms.Button();
            this.tiempo_muestreo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.inicia_muestreo = new System.Windows.Forms.Button();
            this.progreso = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.desactiva_salida = new System.Windows.Forms.Button();
            this.activa_salida = new System.Windows.Forms.Button();
            this.puertoGPIB = new AxMSCommLib.AxMSComm();
            this.label3 = new System.Windows.Forms.Label();
            this.frecuencia_muestreo = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.fin_muestreo = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_fuerza = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tiempo_muestreo.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.puertoGPIB)).BeginInit();
            this.frecuencia_muestreo.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.envia_voltaje);
            this.groupBox1.Location = new System.Drawing.Point(23, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(432, 78);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Voltaje";
            // 
            // comboBox1
            // 
            this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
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
            this.tiempo_muestreo.Location = new System.Drawing.Point(23, 120);
            this.tiempo_muestreo.Name = "tiempo_muestreo";
            this.tiempo_muestreo.Size = new System.Drawing.Size(199, 77);
            this.tiempo_muestreo.TabIndex = 2;
            this.tiempo_muestreo.TabStop = false;
            this.tiempo_muestreo.Text = "Duración del muestreo";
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
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.textBox1.Location = new System.Drawing.Point(23, 35);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "10";
            this.textBox1.TextChanged += new System.EventHandler(this.tiempo_muestreo_modificado);
            // 
            // inicia_muestreo
            // 
            this.inicia_muestreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.inicia_muestreo.Location = new System.Drawing.Point(295, 298);
            this.inicia_muestreo.Name = "inicia_muestreo";
            this.inicia_muestreo.Size = new System.Drawing.Size(160, 42);
            this.inicia_muestreo.TabIndex = 3;
            this.inicia_muestreo.Text = "Iniciar muestreo";
            this.inicia_muestreo.UseVisualStyleBackColor = true;
            this.inicia_muestreo.Click += new System.EventHandler(this.inicia_muestreo_Click);
            // 
            // progreso
            // 
            this.progreso.Location = new System.Drawing.Point(56, 366);
            this.progreso.Name = "progreso";
            this.progreso.Size = new System.Drawing.Size(168, 23);
            this.progreso.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.Location = new System.Drawing.Point(112, 348);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Progreso";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.desactiva_salida);
            this.groupBox3.Controls.Add(this.activa_salida);
            this.groupBox3.Location = new System.Drawing.Point(23, 213);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(432, 73);
            this.groupBox3.TabIndex = 6;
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
            // puertoGPIB
            // 
            this.puertoGPIB.Enabled = true;
            this.puertoGPIB.Location = new System.Drawing.Point(12, 351);
            this.puertoGPIB.Name = "puertoGPIB";
            this.puertoGPIB.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("puertoGPIB.OcxState")));
            this.puertoGPIB.Size = new System.Drawing.Size(38, 38);
            this.puertoGPIB.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 313);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 13);
            this.label3.TabIndex = 8;
            // 
            // frecuencia_muestreo
            // 
            this.frecuencia_muestreo.Controls.Add(this.label4);
            this.frecuencia_muestreo.Controls.Add(this.textBox2);
            this.frecuencia_muestreo.Location = new System.Drawing.Point(249, 120);
            this.frecuencia_muestreo.Name = "frecuencia_muestreo";
            this.frecuencia_muestreo.Size = new System.Drawing.Size(206, 77);
            this.frecuencia_muestreo.TabIndex = 9;
            this.frecuencia_muestreo.TabStop = false;
            this.frecuencia_muestreo.Text = "Periodo del muestreo";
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
            // fin_muestreo
            // 
            this.fin_muestreo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.fin_muestreo.Location = new System.Drawing.Point(295, 358);
            this.fin_muestreo.Name = "fin_muestreo";
            this.fin_muestreo.Size = new System.Drawing.Size(160, 31);
            this.fin_muestreo.TabIndex = 10;
            this.fin_muestreo.Text = "Finalizar muestreo";
            this.fin_muestreo.UseVisualStyleBackColor = true;
            this.fin_muestreo.Click += new System.EventHandler(this.fin_muestreo_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_fuerza);
            this.groupBox2.Location = new System.Drawing.Point(23, 298);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 47);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Corriente máxima útima hora";
            // 
            // label_fuerza
            // 
            this.label_fuerza.AutoSize = true;
            this.label_fuerza.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label_fuerza.Location = new System.Drawing.Point(91, 25);
            this.label_fuerza.Name = "label_fuerza";
            this.label_fuerza.Size = new System.Drawing.Size(32, 17);
            this.label_fuerza.TabIndex = 0;
            this.label_fuerza.Text = "0 A";
            // 
            // Ensayo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(485, 401);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.fin_muestreo);
            this.Controls.Add(this.frecuencia_muestreo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.puertoGPIB);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.progreso);
            this.Controls.Add(this.inicia_muestreo);
            this.Controls.Add(this.tiempo_muestreo);
            this.Controls.Add(this.groupBox1);
            this.Name = "Ensayo";
            this.Text = "Ensayo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.cierre_del_form);
            this.groupBox1.ResumeLayout(false);
            this.tiempo_muestreo.ResumeLayout(false);
            this.tiempo_muestreo.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.puertoGPIB)).EndInit();
            this.frecuencia_muestreo.ResumeLayout(false);
            this.frecuencia_muestreo.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
