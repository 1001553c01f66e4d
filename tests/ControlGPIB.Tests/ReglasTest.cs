/*
 * Checks the rules both test forms keep: which box values they accept, when a start or stop is
 * refused, how a bad log path closes the form, how the maximum current is cleared, how replies are
 * parsed and that late replies are dropped. Every MessageBox text and loop exception lands in
 * mensajes, so the assertions count messages and read the log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ControlGPIB.Tests
{
    /// <summary>
    /// Reglas, ramas y errores en los que se apoyan los trabajos
    /// </summary>
    public class ReglasTest : PruebaConForms
    {
        /// <summary>
        /// Each row names a box, the private int field it fills, one rejected text and the default
        /// it falls back to; 596 is kept where 597 is rejected.
        /// </summary>
        [Theory]
        [InlineData(typeof(Ensayo), "textBox1", "tiempoMuestreo", "597", "10")]
        [InlineData(typeof(Ensayo), "textBox2", "periodoMuestreo", "0", "1000")]
        [InlineData(typeof(Ensayo_por_ciclos), "textBox1", "tiempoMuestreo", "abc", "10")]
        [InlineData(typeof(Ensayo_por_ciclos), "textBox2", "periodoMuestreo", "-5", "1000")]
        [InlineData(typeof(Ensayo_por_ciclos), "textBox3", "duracionCiclo1", "597", "10")]
        [InlineData(typeof(Ensayo_por_ciclos), "textBox4", "duracionCiclo2", "x1", "10")]
        public void Las_casillas_guardan_lo_valido_y_reponen_el_valor_por_defecto(Type tipo, string casilla, string variable, string incorrecto, string por_defecto)
        {
            Form f = Abrir(tipo);
            TextBox caja = Campo<TextBox>(f, casilla);
            caja.Text = "596";
            Assert.Equal(596, Campo<int>(f, variable));
            Assert.Empty(mensajes);

            // A rejected value shows one message and puts both the box and the field back to the
            // default.
            caja.Text = incorrecto;
            Assert.StartsWith("Numero incorrecto\r", Assert.Single(mensajes));
            Assert.Equal(por_defecto, caja.Text);
            Assert.Equal(int.Parse(por_defecto), Campo<int>(f, variable));

            // An empty box sets the field to 0 with no message; only the start check then refuses
            // it, adding a second message and no log file.
            caja.Text = "";
            Assert.Equal(0, Campo<int>(f, variable));
            Assert.Single(mensajes);

            // Con la casilla vacía el muestreo no se inicia
            Pulsar(f, "inicia_muestreo");
            Assert.Equal(2, mensajes.Count);
            Assert.False(File.Exists(log));
        }

        [Theory, MemberData(nameof(Ensayos))]
        public void Iniciar_y_finalizar_avisan_cuando_no_procede(Type tipo)
        {
            Form f = Abrir(tipo);
            // 199 ms is one below the accepted minimum period.
            Campo<TextBox>(f, "textBox2").Text = "199";
            Pulsar(f, "inicia_muestreo");
            Assert.StartsWith("El periodo de muestreo debe ser como mínimo de 200 ms", Assert.Single(mensajes));
            Assert.False(File.Exists(log));

            // Stopping with nothing active, starting twice and stopping give the three messages
            // compared after the first.
            Pulsar(f, "fin_muestreo");
            Campo<TextBox>(f, "textBox2").Text = "200";
            Pulsar(f, "inicia_muestreo");
            Pulsar(f, "inicia_muestreo");
            Pulsar(f, "fin_muestreo");
            Assert.Equal(new[] { "No hay ningun muestreo activo", "Ya se ha iniciado el muestreo", "Muestreo finalizado" }, mensajes.Skip(1));
        }

        [Theory, MemberData(nameof(Ensayos))]
        public void Una_ruta_de_fichero_erronea_cierra_el_form_y_libera_el_puerto(Type tipo)
        {
            // The log path lies under a file name used as a directory, so the file cannot be
            // created.
            Inicio.dir = Path.Combine(log, "no_existe", "muestreo.txt");
            Form f = Abrir(tipo);
            Pulsar(f, "inicia_muestreo");
            Esperar(50);
            Assert.Equal(new[] { "Ruta de fichero erronea" }, mensajes);
            Assert.True(f.IsDisposed);

            // A new form of the same type opens with no message, so the closed form gave its COM
            // port back.
            Abrir(tipo);
            Assert.Single(mensajes);
        }

        [Theory, MemberData(nameof(Ensayos))]
        public void La_corriente_maxima_se_borra_cada_hora(Type tipo)
        {
            Form f = Abrir(tipo);
            Label maxima = Campo<Label>(f, "label_fuerza");
            // The supply feeds a 2 ohm load, so 10 V reads 5 A and 4 V reads 2 A; the label keeps
            // the 5 A peak after the drop.
            Iniciar(f, "10V");
            Esperar(500);
            Campo<ComboBox>(f, "comboBox1").SelectedItem = "4V";
            Pulsar(f, "envia_voltaje");
            Esperar(500);
            Assert.Equal("5 A", maxima.Text);

            // After clearing, the next samples set the maximum to the present 2 A.
            Llamar(f, "borrar_fuerza_max");
            Esperar(500);
            Assert.Equal("2 A", maxima.Text);
        }

        [Theory, MemberData(nameof(Ensayos))]
        public void Un_muestreo_de_menos_de_3_s_no_deja_su_retraso_borrando_la_maxima_del_siguiente(Type tipo)
        {
            Form f = Abrir(tipo);
            Iniciar(f, "10V");
            // The short first run is stopped before 3 s; the second run's 5 A peak must still show
            // 6.5 s later.
            Esperar(300);
            Pulsar(f, "fin_muestreo");
            Iniciar(f, "10V");
            Esperar(4000);
            Campo<ComboBox>(f, "comboBox1").SelectedItem = "4V";
            Pulsar(f, "envia_voltaje");
            Esperar(2500);

            Assert.Equal("5 A", Campo<Label>(f, "label_fuerza").Text);
        }

        [Theory, MemberData(nameof(Ensayos))]
        public void Dar_formato_lee_tres_o_cuatro_decimales_y_salta_otras_respuestas(Type tipo)
        {
            Form f = Abrir(tipo);
            Pulsar(f, "inicia_muestreo");
            // Four decimals log 12.345, three log 12.34, and the negative reply logs nothing.
            Llamar(f, "dar_formato", "1.2345E+1\r\n");
            Llamar(f, "dar_formato", "1.234E+1\r\n");
            Llamar(f, "dar_formato", "-1.0000E-1\r\n");
            Pulsar(f, "fin_muestreo");

            Assert.Equal(new[] { "12.345", "12.34" }, Lineas().Select(l => l[0]));
        }

        [Theory, MemberData(nameof(Ensayos))]
        public void Una_respuesta_que_llega_tras_finalizar_se_descarta(Type tipo)
        {
            Form f = Abrir(tipo);
            Pulsar(f, "inicia_muestreo");
            Esperar(300);
            // The request goes out just before stopping, so its reply arrives after the run has
            // ended.
            Llamar(f, "recibir_intensidad");
            Pulsar(f, "fin_muestreo");
            Esperar(100);

            // No voltage was sent, so every sample reads 0; the late reply adds neither a message
            // nor an exception.
            Assert.Equal(new[] { "Muestreo finalizado" }, mensajes);
            Assert.Equal(new[] { "0" }, Lineas().Select(l => l[0]).Distinct());
        }
    }
}
