/*
 * Runs each job of the program through its forms: opening tests from Inicio, sending voltages,
 * switching the output, sampling in Ensayo and the cycle steps of Ensayo_por_ciclos. The port
 * control's supply reports half the sent voltage while its output is on and 0 otherwise, and each
 * test checks those currents in the first column of the log file.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ControlGPIB.Tests
{
    /// <summary>
    /// Una prueba por cada trabajo del programa, a través de sus forms
    /// </summary>
    public class TrabajosTest : PruebaConForms
    {
        [Fact]
        public void Inicio_abre_los_ensayos_y_un_segundo_no_puede_abrir_el_puerto()
        {
            Inicio inicio = new Inicio();
            inicio.Show();
            // While Ensayo holds the COM port the cycle form cannot open it, shows one message and
            // is never shown; closing Ensayo frees the port.
            Pulsar(inicio, "abre_ensayo");
            Form ensayo = Assert.Single(Application.OpenForms.OfType<Ensayo>());

            Pulsar(inicio, "abre_ensayo_por_ciclos");
            Assert.Equal(new[] { "El puerto no se puede abrir" }, mensajes);
            Assert.Empty(Application.OpenForms.OfType<Ensayo_por_ciclos>());

            ensayo.Close();
            Pulsar(inicio, "abre_ensayo_por_ciclos");
            Assert.Single(Application.OpenForms.OfType<Ensayo_por_ciclos>());
            Assert.Single(mensajes);
        }

        [Theory, MemberData(nameof(Ensayos))]
        public void Enviar_voltaje_cambia_la_corriente_medida(Type tipo)
        {
            Form f = Abrir(tipo);
            ComboBox voltaje = Campo<ComboBox>(f, "comboBox1");
            // Sending with no voltage chosen only shows a message.
            voltaje.SelectedIndex = -1;
            Pulsar(f, "envia_voltaje");
            Assert.Equal(new[] { "No ha indicado el voltaje" }, mensajes);

            Pulsar(f, "inicia_muestreo");
            Esperar(500);
            voltaje.SelectedItem = "12V";
            Pulsar(f, "envia_voltaje");
            Esperar(500);
            // Por debajo de 1 A la fuente responde con exponente negativo
            voltaje.SelectedItem = "1V";
            Pulsar(f, "envia_voltaje");
            Esperar(500);
            Pulsar(f, "fin_muestreo");

            // The reading is 0 before any voltage, 6 at 12 V and 0.5 at 1 V, written with the
            // current culture's decimal separator.
            string[] corrientes = Lineas().Select(l => l[0]).ToArray();
            Assert.Equal(new[] { "0", "6", (0.5).ToString() }, corrientes.Distinct());
            Assert.Equal((0.5).ToString(), corrientes.Last());
        }

        [Theory, MemberData(nameof(Ensayos))]
        public void Desactivar_y_activar_la_salida_corta_y_devuelve_la_corriente(Type tipo)
        {
            Form f = Abrir(tipo);
            Iniciar(f, "10V");
            Esperar(500);
            Pulsar(f, "desactiva_salida");
            Esperar(500);
            Pulsar(f, "activa_salida");
            Esperar(500);
            Pulsar(f, "fin_muestreo");

            string[] corrientes = Lineas().Select(l => l[0]).ToArray();
            // Runs of equal readings are merged, so the log must read 5, then 0, then 5 as the
            // output goes off and on.
            string[] tramos = corrientes.Where((c, i) => i == 0 || c != corrientes[i - 1]).ToArray();
            Assert.Equal(new[] { "5", "0", "5" }, tramos);
        }

        [Fact]
        public void Ensayo_registra_una_muestra_por_periodo_hasta_finalizar_o_cerrar()
        {
            Inicio inicio = new Inicio();
            inicio.Show();
            Pulsar(inicio, "abre_ensayo");
            Form f = Application.OpenForms.OfType<Ensayo>().Single();
            // At a 200 ms period, 1100 ms of sampling leaves the 3 to 6 lines the test accepts.
            Campo<TextBox>(f, "textBox2").Text = "200";
            Iniciar(f, "10V");
            Esperar(1100);
            Assert.Equal("5 A", Campo<Label>(f, "label_fuerza").Text);
            Pulsar(f, "fin_muestreo");

            Assert.Equal(new[] { "Muestreo finalizado" }, mensajes);
            string[][] lineas = Lineas();
            Assert.InRange(lineas.Length, 3, 6);
            for (int i = 0; i < lineas.Length; i++)
            {
                // Each line holds current, a sample number counted from 1 and a time in seconds
                // rising by 0.2.
                Assert.Equal(new[] { "5", (i + 1).ToString() }, lineas[i].Take(2));
                Assert.Equal(i * 0.2, double.Parse(lineas[i][2]), 9);
            }
            Assert.StartsWith("5     1    0", System.IO.File.ReadAllLines(log)[0]);

            // Cerrar el form principal durante un muestreo lo finaliza igual
            Pulsar(f, "inicia_muestreo");
            Esperar(500);
            // Closing Inicio closes its owned form, which ends the run with its message and keeps
            // the samples logged.
            inicio.Close();
            Esperar(100);
            Assert.Equal(new[] { "Muestreo finalizado", "Muestreo finalizado" }, mensajes);
            Assert.True(f.IsDisposed);
            Assert.NotEmpty(Lineas());
        }

        [Fact]
        public void Ensayo_por_ciclos_para_y_reanuda_la_salida_y_el_muestreo_en_cada_ciclo()
        {
            Form f = Abrir(typeof(Ensayo_por_ciclos));
            Iniciar(f, "10V");
            Esperar(500);
            // The cycle handlers are called directly instead of waiting for their timers.
            Llamar(f, "fin_Ciclo1");
            Esperar(600);
            // Una medida pedida a mano durante la parada muestra la salida desconectada
            Llamar(f, "recibir_intensidad");
            Esperar(100);
            Llamar(f, "fin_Ciclo2");
            Esperar(300);

            ProgressBar progreso = Campo<ProgressBar>(f, "progreso");
            // Each step adds 5; after 21 steps the bar stays at 100.
            Llamar(f, "aumentar_progreso");
            Assert.Equal(5, progreso.Value);
            for (int i = 0; i < 20; i++)
                Llamar(f, "aumentar_progreso");
            Assert.Equal(100, progreso.Value);
            Pulsar(f, "fin_muestreo");

            string[][] lineas = Lineas();
            // Exactly one line reads 0, at time 7200; the next keeps counting samples, reads 5 A
            // at 7200.2, and every other line reads 5 A.
            int parada = Array.FindIndex(lineas, l => l[0] == "0");
            Assert.Equal(new[] { "0", "7200" }, new[] { lineas[parada][0], lineas[parada][2] });
            Assert.Equal(new[] { "5", (int.Parse(lineas[parada][1]) + 1).ToString(), (7200.2).ToString() }, lineas[parada + 1]);
            Assert.All(lineas.Skip(parada + 1), l => Assert.Equal("5", l[0]));
            Assert.All(lineas.Take(parada), l => Assert.Equal("5", l[0]));
        }
    }
}
