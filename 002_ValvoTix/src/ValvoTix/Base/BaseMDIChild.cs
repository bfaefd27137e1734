using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ValvoTix
{
    /// <summary>
    /// Базовая MDI-форма системы: заголовок окна и события загрузки данных, окончания загрузки и закрытия
    /// </summary>
    public class BaseMDIChild : XtraForm
    {
        /// <summary>
        /// Загрузка данных формы (при открытии)
        /// </summary>
        public event EventHandler OnControlDataLoad;

        /// <summary>
        /// Форма загружена и показана
        /// </summary>
        public event EventHandler OnControlAfterLoad;

        /// <summary>
        /// Форма закрыта
        /// </summary>
        public event EventHandler OnControlClosed;

        /// <summary>
        /// Заголовок формы
        /// </summary>
        public string MDI_FormBaseTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnControlDataLoad?.Invoke(this, e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            OnControlAfterLoad?.Invoke(this, e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            OnControlClosed?.Invoke(this, e);
        }
    }
}
