using System;
using System.Windows.Forms;
using System.IO;

namespace ControlGPIB{
public partial class Ensayo_por_ciclos : Form{
	
	//VARIABLES DEL EXPERIMENTO
	private int tiempoMuestreo = Inicio.tiempo_muestreo;
	private int periodoMuestreo = Inicio.periodo_muestreo;
	private int puerto = Inicio.puerto;
	private string dir = Inicio.dir;
	
	private int duracionCiclo1 = 1;
	private int duracionCiclo2 = 1;
	
	private int ciclo = 1; //Numero de ciclo por el que vamos
	private bool activo; //Indica si estamos realizando un muestreo

	private double tiempo; 
	private double periodo_en_segundos;
	private StreamWriter sw;
	private System.Windows.Forms.Timer tReloj; //Realiza el muestreo
	private System.Windows.Forms.Timer final; //Indica cuando finaliza el muestreo
	private System.Windows.Forms.Timer fuerza_hora; //Indica cuando se debe resetear la fuerza máxima de la útima hora
	private System.Windows.Forms.Timer ciclo1; //Indica el final del periodo de funcionamiento
	private System.Windows.Forms.Timer ciclo2; //Indica el final del periodo de parada
	private System.Windows.Forms.Timer retraso_inicial_fuerza_hora;
	private System.Windows.Forms.Timer barra_progreso;
	private int numero_muestra;
	private double fuerza_max_hora;
	
	public Ensayo_por_ciclos(){
		InitializeComponent();
		
		//RELLENAMOS LOS CAMPOS DEL FORM CON VALORES PREDETERMINADOS PARA EL RESPECTIVO ENSAYO
		textBox1.Text = tiempoMuestreo.ToString(); //Tiempo total del muestreo
		textBox2.Text = periodoMuestreo.ToString(); //Periodo de muestreo
		textBox3.Text = duracionCiclo1.ToString(); //Duración en horas del primer ciclo (Ciclo de funcionamiento)
		textBox4.Text = duracionCiclo2.ToString(); //Duración en horas del segundo ciclo (Ciclo de parada)
		
		iniciaPuerto();
	}
	
	//Función que inicializa el puerto de comunicaciones
	private void iniciaPuerto(){
		puertoGPIB.RTSEnable = true;
		puertoGPIB.CommPort = (short)puerto; //Puerto de comunicaciones
		puertoGPIB.RThreshold = 10; //The minimum number of characters in the input buffer before the OnComm event is fired.
		puertoGPIB.Settings = "9600,n,8,1"; //The baud rate, parity, data bits, and stop bits for the port
		puertoGPIB.DTREnable = true;
		puertoGPIB.Handshaking = MSCommLib.HandshakeConstants.comRTS;
		puertoGPIB.InputLen = 0;
		puertoGPIB.NullDiscard = false;
		
		puertoGPIB.OnComm += new EventHandler(OnComm);
		
		try{
			puertoGPIB.PortOpen = true;
		}
		catch(Exception){
			MessageBox.Show(this, "El puerto no se puede abrir", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
			Close();
		}
	
	}
	
	private void OnComm(object sender, EventArgs e){
		if(puertoGPIB.CommEvent == (short)MSCommLib.OnCommConstants.comEvReceive) //Han llegado datos
			dar_formato(puertoGPIB.Input.ToString()); //Recibimos mensaje del puerto
	}
	
	private void guardar_en_fichero(string e){
		sw.WriteLine(e+"     "+numero_muestra+"    "+Math.Round(tiempo,2));
	}
	
	private void dar_formato(string e){
		if(!activo) return; //Una respuesta que llega tras finalizar el muestreo se descarta
		
		// Accepts only replies with a '+' or '-' at index 6 or 7, where the exponent sign sits for
		// mantissas with three or four decimals; anything else is ignored and not logged.
		if(e[7] == '+' || e[6] == '+' || e[7] == '-' || e[6] == '-'){
			
			// Builds the value from the leading digit, the decimals and one exponent digit. For
			// "1.2345E+1": punto=1, E=6, decimals 2345, potencia=1, 2345/10^(6-1-1-1)=2.345,
			// plus 1*10^1 gives 12.345.
			int punto = e.IndexOf(".");
			int E = e.IndexOf("E");
			double intensidad = double.Parse(e.Substring(punto+1,E-punto-1));

			// Only the sign and the first character after it are read, so the exponent is taken
			// as a single digit.
			int potencia = int.Parse(e.Substring(E+1,2));

			// Scales the decimals so they sit below the leading digit after multiplying by
			// 10^potencia.
			intensidad /= Math.Pow(10, E - punto - 1 - potencia);
			intensidad += int.Parse(e[0].ToString()) * Math.Pow(10,potencia);
			
			guardar_en_fichero(intensidad.ToString());
			
			// The peak is only raised here; borrar_fuerza_max and iniciar_fuerza_hora reset it,
			// and the label keeps the old text until a larger reading arrives.
			if(intensidad > fuerza_max_hora){
				fuerza_max_hora = intensidad;
				label_fuerza.Text = fuerza_max_hora.ToString() + " A";
			}
		}
			
	}
	
	//Inicia el muestreo
	private void inicia_muestreo_Click(object sender, EventArgs e){
			
			if(activo == false){ //Comprobamos si no se ha iniciado ya el muestreo
				
				if(periodoMuestreo < 200){//Comprobamos que el programa puede realizar ese muestreo
					MessageBox.Show(this, "El periodo de muestreo debe ser como mínimo de 200 ms"+
					               "\rA menor periodo mayor probabilidad de perdida de algun dato y "+
					               "\rmenor precisión en el tiempo de muestreo.","Advertencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				
				if(tiempoMuestreo < 1 || duracionCiclo1 < 1 || duracionCiclo2 < 1){//Una casilla de duración vacía guarda 0 horas, que los relojes no admiten
					MessageBox.Show(this, "Numero incorrecto"+
					               "\rEl numero debe estar entre 1 y 596"+
					               "\ry no puede contener caracteres que no sean numeros ","Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				
				try{
					sw = new StreamWriter(dir); //Abrimos el fichero ene le que vamos a escribir los datos
				}catch(Exception){
					MessageBox.Show(this, "Ruta de fichero erronea", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
					puertoGPIB.PortOpen = false;
					Close();
					return;
				}
				
				//Inicializamos las variables del reloj
				tReloj = new System.Windows.Forms.Timer();
				tReloj.Interval = periodoMuestreo; //Se ejecutará cada N milisegundos
				tReloj.Tick += recibir_intensidad;
				
				//Inicializamos el reloj que indica el final del muestreo
				final = new System.Windows.Forms.Timer();
				// Hours become milliseconds in an int. 596 h gives 2,145,600,000 ms, just under
				// int.MaxValue (2,147,483,647); 597 h would overflow, which is why the text boxes
				// cap at 596.
				final.Interval = tiempoMuestreo*3600000; //Se ejecutará al cabo de N horas e finalizará el muestreo
				final.Tick += finalizar_muestreo;
				
				//Inicialimos el reloj que indica cuando resetear la fuerza máxima de la útima hora
				fuerza_hora = new System.Windows.Forms.Timer();
				fuerza_hora.Interval = 3600000; //Se ejecutará al cabo de 1 hora
				fuerza_hora.Tick += borrar_fuerza_max;
				
				//Retraso entre d arrancrar la función iniciar_fuerza_hora y su ejecución para que el reloj no lo resetee que todavía no se ha hecho ninguna medida
				retraso_inicial_fuerza_hora = new System.Windows.Forms.Timer();
				retraso_inicial_fuerza_hora.Interval = 3000; //Se ejecutará al cabo de 3 segundos
				retraso_inicial_fuerza_hora.Tick += iniciar_fuerza_hora;
				
				//Inicioalizamos el reloj que indica el final del primer ciclo (Ciclo de funcionamiento)
				ciclo1 = new System.Windows.Forms.Timer();
				ciclo1.Interval = duracionCiclo1*3600000; //Se ejecutará al cabo de N horas que dura el ciclo
				ciclo1.Tick += fin_Ciclo1;
				
				//Inicializamos el reloj que indica el final del segundo ciclo (Ciclo de parada o arranque)
				ciclo2 = new System.Windows.Forms.Timer();
				ciclo2.Interval = duracionCiclo2*3600000; //Se ejecutará al cabo de N horas que dura el ciclo
				ciclo2.Tick += fin_Ciclo2;
				
				//Inicializamos el reloj que indica el progreso
				//El tiempo de actulización se ha escogido suponiendo que la barra tiene como máximo 100 puntos y que se aumenta de durante en 5 puntos
				barra_progreso = new System.Windows.Forms.Timer();
				// 20 ticks of +5 fill the bar to 100. For 10 h the tick comes every 1,800,000 ms
				// (30 min).
				barra_progreso.Interval = tiempoMuestreo*3600000/20; //Se ejecutará 20 veces durante el muestreo
				barra_progreso.Tick += aumentar_progreso;
				
				//Inicializamos la barra de progreso
				progreso.Value = 0;
				
				//Variables usadas para el muestreo
				numero_muestra = 0;
				ciclo = 1;
				tiempo = 0;
				activo = true;
				periodo_en_segundos = periodoMuestreo/1000.0;
				// Starts one period below zero because recibir_intensidad adds the period before
				// each request, so the first sample is logged at time 0.
				tiempo -= periodo_en_segundos;
				
				//Se mandan ordenes para la fuente de corriente, tanto para que el puerto este abierto, y para que conecte la salida de la fuente
				puertoGPIB.Output = "REN\r"; 
				puertoGPIB.Output = "OUTP:STAT 1\r";
				
				//Comenzamos a realizar las mediciones
				tReloj.Start();
				retraso_inicial_fuerza_hora.Start(); //retraso_inicial_fuerza_hora llamará por primera vez a iniciar_fuerza_hora
				barra_progreso.Start();
				
				//Ponemos a caminar los relojes que indicarán los distintos cambios entre ciclos y el final del muestreo           
				ciclo1.Start();
				final.Start();
			}else{
				MessageBox.Show(this, "Ya se ha iniciado el muestreo", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
	}
	
	/// <summary>
	/// Time and sample number advance when the request is sent; the reading arrives later through
	/// OnComm and is logged with these values.
	/// </summary>
	private void recibir_intensidad(object sender, EventArgs e){
		tiempo += periodo_en_segundos;
		numero_muestra++;
		puertoGPIB.Output = "a\r";
		puertoGPIB.Output = "MEAS:CURR?\r";
	}
	
	private void fin_Ciclo1(object sender, EventArgs e){
		desactiva_salida_Click(sender,e); //Desconectamos la salida de la fuente
		tReloj.Stop(); //Deshabilitamos el reloj que realiza la medicion
		ciclo1.Stop(); //Deshabilitamos el reloj que realiza el final del ciclo 1
		ciclo2.Start(); //Habilitamos el reloj que realiza el final del ciclo 2
		fuerza_hora.Stop(); //Deshabilitamos el reloj que indica cuando resetear el la fuerza máxima de la última hora
		
		//restauramos el tiempo indicando que el actual ciclo ha finalizado
		tiempo = ciclo * ((double)ciclo1.Interval + ciclo2.Interval) / 1000.0 - periodo_en_segundos;//Los relojes guardan las duraciones con las que se inició el muestreo
		
		desactiva_salida_Click(sender, e); //desactivamos la salida de la fuente
	}
	
	private void fin_Ciclo2(object sender, EventArgs e){
		activa_salida_Click(sender,e); //Activa salida fuente
		ciclo2.Stop(); //Deshabilita el reloj que realiza el final del ciclo 2
		// Restarting the delay clears the hourly peak 3 s into each on period, so peaks from
		// earlier cycles are not carried over.
		retraso_inicial_fuerza_hora.Start(); //Habilitando el reloj que realiza el retrado del reinicio del reloj de la fuerza máxima de la última hora
		// ciclo must be incremented before the next fin_Ciclo1, which uses it to compute the
		// restart time.
		ciclo++; //Pasamos de ciclo próximo ciclo
		ciclo1.Start(); //Habilitamos el reloj que realiza el final del ciclo 1
		activa_salida_Click(sender, e); //Se activa la salida de la fuente
		tReloj.Start(); //Habilitamos el reloj que realiza la medición
	}
	
	//Finaliza el muestreo
	private void finalizar_muestreo(object sender, EventArgs e){
		// Also reached from the closing handler and the button, so it must tolerate being called
		// when no test is running.
		if(activo){ //Comprobamos si se ha iniciado el muestreo
			//Se detienen los relojes para que no sigan realizando el muestreo		
			barra_progreso.Stop();
			tReloj.Stop();
			final.Stop();
			fuerza_hora.Stop();
			retraso_inicial_fuerza_hora.Stop();
			ciclo1.Stop();
			ciclo2.Stop();
			// The output is switched off before the voltage is set to 0 V, and the file is closed
			// in between.
			puertoGPIB.Output = "REN\r";
			puertoGPIB.Output = "OUTP:STAT 0\r"; //Se desconecta la salida de la fuente
			progreso.Value = 100; //Ponemos la barra de progreso a 100/100
			activo = false; //Indicamos que no estamos realizando ningún muestreo
			sw.Close(); //Cerramos el fichero de escritura
			puertoGPIB.Output = "REN\r";
			puertoGPIB.Output = "SOUR:VOLT 0\r";//Colocamos la salida de voltaje de la fuente a 0V
			MessageBox.Show(this, "Muestreo finalizado", "OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}else{
			MessageBox.Show(this, "No hay ningun muestreo activo", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
	
	private void envia_voltaje_Click(object sender, EventArgs e){
		
		string voltaje="0";
		
		try{
			// Items look like "12V"; the text before "V" is sent as the voltage. No selection
			// makes SelectedItem null, and the exception shows the message.
			voltaje = comboBox1.SelectedItem.ToString();
			int v = voltaje.IndexOf("V");
			voltaje = voltaje.Substring(0,v);
	
			puertoGPIB.Output = "REN\r"; //Conectamos fuente de corriente
			puertoGPIB.Output = "SOUR:VOLT "+voltaje+"\r"; //Ordenamos voltaje a la fuente de corriente (Puerto por donde mandar la fuente)
		}catch(Exception){
			MessageBox.Show(this, "No ha indicado el voltaje", "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
	}
	
	//Activa la salida el la fuente de voltaje
	private void activa_salida_Click(object sender, EventArgs e){
		puertoGPIB.Output = "REN\r";
		puertoGPIB.Output = "OUTP:STAT 1\r";
	}
	
	//Desactiva la salida el la fuente de voltaje
	private void desactiva_salida_Click(object sender, EventArgs e){
		puertoGPIB.Output = "REN\r";
		puertoGPIB.Output = "OUTP:STAT 0\r";
	}
	
	//Se ha modificado la duración total del muestreo
	private void tiempo_muestreo_modificado(object sender, EventArgs e){
		try{
			// An empty box stores 0 without a message so the field can be cleared while typing a
			// new value.
			if(textBox1.Text == "")//No ha puesto nada en el campo
				tiempoMuestreo = 0;
			else{
				// Upper limit keeps tiempoMuestreo*3600000 within int range.
				if(int.Parse(textBox1.Text) > 596 || int.Parse(textBox1.Text) < 1) //Comprobamos que el numero no es mayor que 596 ni menor que 1
					throw new Exception();
				else
					tiempoMuestreo = int.Parse(textBox1.Text); //Guardamos en la variable el tiempo
			}
		}catch(Exception){ //Si el numero es mayor que 596
			MessageBox.Show(this, "Numero incorrecto"+
			                "\rEl numero debe estar entre 1 y 596"+
			                "\ry no puede contener caracteres que no sean numeros ","Error", MessageBoxButtons.OK, MessageBoxIcon.Information); //Mensaje de aviso
			tiempoMuestreo = Inicio.tiempo_muestreo;
			textBox1.Text = tiempoMuestreo.ToString();
		}
	}
	
	//Se ha modificado el periodo de muestreo
	private void frecuencia_muestreo_modificada(object sender, EventArgs e){
		try{
			if(textBox2.Text == "")//No ha puesto nada en el campo
				periodoMuestreo = 0;
			else{
			
				// Only values below 1 are rejected here; the 200 ms minimum is enforced when
				// sampling starts.
				if(int.Parse(textBox2.Text) < 1) //Comprobamos que el numero introducido no sea menos que 1ms (Se comprobará que el tiempo sea válido en el muestreo)
					throw new Exception();
				else
					periodoMuestreo = int.Parse(textBox2.Text);
			}
		}catch(Exception){//Si el numero es menor que 1
			MessageBox.Show(this, "Numero incorrecto"+
			                "\rEl numero debe estar entre 200 y 2147483647"+
			                "\ry no puede contener caracteres que no sean numeros ","Error", MessageBoxButtons.OK, MessageBoxIcon.Information); //Mensaje de aviso
			periodoMuestreo = Inicio.periodo_muestreo;
			textBox2.Text = periodoMuestreo.ToString();
		}
	}
	
	//Se ha modificado la duración del primer ciclo (Ciclo de funcionamiento)
	private void duracion_ciclo1(object sender, EventArgs e){
		try{
			if(textBox3.Text == "")//No ha puesto nada en el campo
				duracionCiclo1 = 0;
			else{
				if(int.Parse(textBox3.Text) > 596  || int.Parse(textBox3.Text) < 1) //Comprobamos que el numero no es mayor que 596 ni menor que 1
					throw new Exception();
				else
					duracionCiclo1 = int.Parse(textBox3.Text);
			}
		}catch(Exception){//Si el numero es mayor que 596
			MessageBox.Show(this, "Numero incorrecto"+
			                "\rEl numero debe estar entre 1 y 596"+
			                "\ry no puede contener caracteres que no sean numeros ","Error", MessageBoxButtons.OK, MessageBoxIcon.Information); //Mensaje de aviso
			// On invalid input the field falls back to 10 h, not to the value it had before.
			duracionCiclo1 = 10;
			textBox3.Text = duracionCiclo1.ToString();
		}
	}
	
	//Se ha modificado la duración del segundo ciclo (Ciclo de parada o arranque)
	private void duracion_ciclo2(object sender, EventArgs e){
		try{
			if(textBox4.Text == "")//No ha puesto nada en el campo
				duracionCiclo2 = 0;
			else{
				if(int.Parse(textBox4.Text) > 596  || int.Parse(textBox4.Text) < 1) //Comprobamos que el numero no es mayor que 596 ni menor que 1
					throw new Exception();
				else
					duracionCiclo2 = int.Parse(textBox4.Text);
			}
		}catch(Exception){//Si el numero es mayor que 596
			MessageBox.Show(this, "Numero incorrecto"+
			                "\rEl numero debe estar entre 1 y 596"+
			                "\ry no puede contener caracteres que no sean numeros ","Error", MessageBoxButtons.OK, MessageBoxIcon.Information); //Mensaje de aviso
			duracionCiclo2 = 10;
			textBox4.Text = duracionCiclo2.ToString();
		}
	}
	
	/// <summary>
	/// Runs once per on period: starts the hourly reset, clears the peak and stops its own delay
	/// timer so it does not repeat every 3 s.
	/// </summary>
	private void iniciar_fuerza_hora(object sender, EventArgs e){
		fuerza_hora.Start(); //Comenzamos a reloj que resetea la fuerza máxima de la útima hora
		fuerza_max_hora = 0;
		retraso_inicial_fuerza_hora.Stop(); //Detenemos el retraso del inicio del reloj que resetea la fuerza máxima de la última hora
	}
	
	//Aumenta el valor de la barra de progreso
	private void aumentar_progreso(object sender, EventArgs e){
		try{
			// Setting Value above Maximum throws, so the last step is clamped to 100.
			progreso.Value = progreso.Value + 5;
		}catch(Exception){
			progreso.Value = 100;
		}
	}
	
	private void borrar_fuerza_max(object sender, EventArgs e){
		fuerza_max_hora = 0;
	}
	
	//Si se cierra el programa finalizamos el ensayo
	private void cierre_del_form(object sender, FormClosingEventArgs e){
		// Exceptions are swallowed so the form still closes even if the port or file cannot be
		// closed.
		try{
			if(activo){ //Comprobamos si hay un muestreo en curso
				finalizar_muestreo(sender,e);//De ser asi finalizamos el muestreo
			}
			
			puertoGPIB.PortOpen = false; //Cerramos el puerto virtual GPIB
		}
		catch(Exception){	
		}
	}
	
	//Finaliza el muestreo
	private void fin_muestreo_Click(object sender, EventArgs e){
			finalizar_muestreo(sender, e);
	}
}
}
