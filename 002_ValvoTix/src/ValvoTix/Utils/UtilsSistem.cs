using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValvoTix.Utils
{
    public enum MsgType { Information, Warning, Error, Question }

    public enum MsgButtons { Ok, OkCancel, YesNo, YesNoCancel }

    public static class UtilsSistem
    {
        /// <summary>
        /// Muestra un mensaje al usuario y devuelve el botón pulsado.
        /// </summary>
        public static DialogResult ShowMessage(string mensaje, string titulo = "", MsgType tipo = MsgType.Information, MsgButtons botones = MsgButtons.Ok)
        {
            // Information, and any value not listed, gives the information icon.
            MessageBoxIcon icono = tipo == MsgType.Warning ? MessageBoxIcon.Warning : tipo == MsgType.Error ? MessageBoxIcon.Error : tipo == MsgType.Question ? MessageBoxIcon.Question : MessageBoxIcon.Information;
            // Ok, and any value not listed, gives a single OK button.
            MessageBoxButtons botonesMsg = botones == MsgButtons.OkCancel ? MessageBoxButtons.OKCancel : botones == MsgButtons.YesNo ? MessageBoxButtons.YesNo : botones == MsgButtons.YesNoCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OK;
            return XtraMessageBox.Show(mensaje, titulo, botonesMsg, icono);
        }
    }
}

namespace ValvoTix.CL_Error
{
    /// <summary>
    /// Error previsto por la aplicación, con el título que se muestra al usuario.
    /// </summary>
    public class ErrorControlado : Exception
    {
        /// <summary>
        /// The message becomes Exception.Message. The title is kept apart for the dialog.
        /// </summary>
        public ErrorControlado(string mensaje, string titulo) : base(mensaje)
        {
            Titulo = titulo;
        }

        public string Titulo { get; }
    }
}

namespace ValvoTix.CL_Classes
{
    public static class Classes
    {
        /// <summary>
        /// Pide al usuario un archivo; devuelve su ruta o "" si cancela.
        /// </summary>
        public static string Open_OpenFileDialog(string titulo, string filtro, string boton)
        {
            // CheckFileExists is off, so a typed name of a file that does not exist is returned
            // too. Callers must check it.
            using (OpenFileDialog dialogo = new OpenFileDialog { Title = titulo, Filter = filtro, CheckFileExists = false })
            {
                // Cancelling or closing the dialog gives an empty string, never null.
                return dialogo.ShowDialog() == DialogResult.OK ? dialogo.FileName : "";
            }
        }
    }

    public static class MsgBox
    {
        public static void ErrorMessage(string mensaje)
        {
            XtraMessageBox.Show(mensaje, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace ValvoTix
{
    public static class CL_Master
    {
        /// <summary>
        /// Vuelve a dibujar la ventana activa después de un cambio de datos.
        /// </summary>
        public static void Perform_View_Refresh()
        {
            // With no active form of this application, nothing is refreshed.
            Form.ActiveForm?.Refresh();
        }
    }
}
