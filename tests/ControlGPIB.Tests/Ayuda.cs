using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Los forms comparten los puertos COM del proceso: las pruebas van de una en una
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ControlGPIB.Tests
{
    /// <summary>
    /// Base de las pruebas: apunta Inicio.dir a un fichero temporal, cierra cada MessageBox
    /// guardando su texto (y el nombre de cada excepción que salga del bucle de mensajes)
    /// y al terminar cierra los forms que sigan abiertos
    /// </summary>
    public abstract class PruebaConForms : IDisposable
    {
        private const BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly System.Windows.Forms.Timer cierra_mensajes = new System.Windows.Forms.Timer();
        protected readonly List<string> mensajes = new List<string>();
        protected readonly string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

        public static readonly TheoryData<Type> Ensayos = new TheoryData<Type> { typeof(Ensayo), typeof(Ensayo_por_ciclos) };

        protected PruebaConForms()
        {
            Inicio.dir = log;
            Application.ThreadException += excepcion;
            cierra_mensajes.Interval = 20;
            cierra_mensajes.Tick += cerrar_mensajes;
            cierra_mensajes.Start();
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Esperar(50);
            cierra_mensajes.Stop();
            Application.ThreadException -= excepcion;
            File.Delete(log);
        }

        private void excepcion(object sender, ThreadExceptionEventArgs e)
        {
            mensajes.Add(e.Exception.GetType().Name);
        }

        private void cerrar_mensajes(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                mensajes.Add(Campo<string>(f, "msgbox_text"));
                f.Close();
            }
        }

        /// <summary>Crea el form como lo hace Inicio, lo muestra y le pone un periodo de 200 ms</summary>
        protected static Form Abrir(Type tipo)
        {
            Form f = (Form)Activator.CreateInstance(tipo);
            f.Show();
            Campo<TextBox>(f, "textBox2").Text = "200";
            return f;
        }

        protected static T Campo<T>(object objeto, string nombre)
        {
            return (T)objeto.GetType().GetField(nombre, privado).GetValue(objeto);
        }

        protected static void Pulsar(Form f, string boton)
        {
            Campo<Button>(f, boton).PerformClick();
        }

        /// <summary>Llama a un método privado del form; sin argumentos, como manejador de evento</summary>
        protected static void Llamar(Form f, string metodo, params object[] argumentos)
        {
            f.GetType().GetMethod(metodo, privado).Invoke(f, argumentos.Length > 0 ? argumentos : new object[] { null, EventArgs.Empty });
        }

        /// <summary>Envía el voltaje indicado e inicia el muestreo</summary>
        protected static void Iniciar(Form f, string voltaje)
        {
            Campo<ComboBox>(f, "comboBox1").SelectedItem = voltaje;
            Pulsar(f, "envia_voltaje");
            Pulsar(f, "inicia_muestreo");
        }

        /// <summary>Hace correr los timers durante los ms indicados</summary>
        protected static void Esperar(int ms)
        {
            DateTime fin = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < fin)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>Columnas de cada línea del fichero del muestreo: corriente, muestra y tiempo</summary>
        protected string[][] Lineas()
        {
            return File.ReadAllLines(log).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
        }
    }
}
