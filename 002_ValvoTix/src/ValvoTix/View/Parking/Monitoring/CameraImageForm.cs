/*
 * A form deriving from BaseMDIChild that holds a camera image, a picture editor, a bar edit item,
 * a Windows Forms timer and a OneShot reference.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ValvoTix.Service.ControlService;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace ValvoTix
{
    public class CameraImageForm : BaseMDIChild
    {
		private OneShot oneShot;

		/// <summary>
		/// Public field, so any caller can read or replace the image directly.
		/// </summary>
		public Image CameraImg;

		private BarEditItem barEditItem;

		private IContainer components;

		private PictureEdit imgCamera;

		private Timer timer;

		public CameraImageForm()
		{
		}
	}
}
