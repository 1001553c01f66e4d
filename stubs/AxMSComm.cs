// Stand-in for the MSComm ActiveX control (MSCOMM32.OCX, reached through its AxMSCommLib and
// MSCommLib interop wrappers) and for the instrument on its port: a serial-to-GPIB interface and
// the power supply behind it, feeding a fixed 2 ohm load. There is no COM here, so this holds only
// what the windows of the program call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace MSCommLib
{
    public enum HandshakeConstants { comRTS = 2 }

    public enum OnCommConstants { comEvReceive = 2 }
}

namespace AxMSCommLib
{
    public class AxMSComm : Control, System.ComponentModel.ISupportInitialize
    {
        //Puertos COM abiertos por algún control del proceso
        private static readonly HashSet<short> puertos_abiertos = new HashSet<short>();

        //Timer que entrega las respuestas de la fuente unos ms después de recibir la orden
        private readonly Timer llegada = new Timer();
        private string buffer_entrada = "";
        private bool abierto;

        //Estado de la fuente
        private double voltaje;
        private bool salida;

        public AxHost.State OcxState { get; set; }
        public bool RTSEnable { get; set; }
        public bool DTREnable { get; set; }
        public bool NullDiscard { get; set; }
        public short CommPort { get; set; }
        public short RThreshold { get; set; }
        public short InputLen { get; set; }
        public short CommEvent { get; private set; }
        public string Settings { get; set; }
        public MSCommLib.HandshakeConstants Handshaking { get; set; }

        public event EventHandler OnComm;

        public AxMSComm()
        {
            llegada.Interval = 5;
            llegada.Tick += new EventHandler(entregar_respuestas);
        }

        public void BeginInit() { }

        public void EndInit() { }

        public bool PortOpen
        {
            get { return abierto; }
            set
            {
                if (value == abierto)
                    return;
                if (value && !puertos_abiertos.Add(CommPort))
                    throw new InvalidOperationException("Port already open");
                if (!value)
                {
                    puertos_abiertos.Remove(CommPort);
                    buffer_entrada = "";
                }
                abierto = value;
                llegada.Enabled = value;
            }
        }

        //Devuelve y vacía el buffer de entrada, entero con InputLen 0 o como mucho InputLen caracteres
        public object Input
        {
            get
            {
                int n = InputLen == 0 ? buffer_entrada.Length : Math.Min((int)InputLen, buffer_entrada.Length);
                string leido = buffer_entrada.Substring(0, n);
                buffer_entrada = buffer_entrada.Substring(n);
                return leido;
            }
        }

        //Cada orden termina en "\r"; la fuente la ejecuta y, si es una consulta, deja su respuesta en el buffer
        public object Output
        {
            set
            {
                if (!abierto)
                    throw new InvalidOperationException("Port is not open");
                string orden = ((string)value).TrimEnd('\r');
                if (orden.StartsWith("SOUR:VOLT "))
                    voltaje = double.Parse(orden.Substring(10), CultureInfo.InvariantCulture);
                else if (orden == "OUTP:STAT 1" || orden == "OUTP:STAT 0")
                    salida = orden == "OUTP:STAT 1";
                else if (orden == "MEAS:CURR?")
                    buffer_entrada += formato_medida(salida ? voltaje / 2 : 0) + "\r\n";
            }
        }

        //Escribe la corriente como un dígito, cuatro decimales y un exponente con signo de una cifra: 1.0000E+1, 5.0000E-1
        private static string formato_medida(double corriente)
        {
            int exponente = corriente > 0 ? (int)Math.Floor(Math.Log10(corriente)) : 0;
            return (corriente / Math.Pow(10, exponente)).ToString("0.0000", CultureInfo.InvariantCulture) + "E" + exponente.ToString("+0;-0");
        }

        private void entregar_respuestas(object sender, EventArgs e)
        {
            if (RThreshold > 0 && buffer_entrada.Length >= RThreshold && OnComm != null)
            {
                CommEvent = (short)MSCommLib.OnCommConstants.comEvReceive;
                OnComm(this, EventArgs.Empty);
            }
        }
    }
}
