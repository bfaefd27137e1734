/*
 * Static helpers shared by the forms: a check of the signed-in user's rights, interface strings
 * looked up by key, dialog texts, an error box, and small wrappers for tooltips, docking and
 * message pumping. Shared state is the string table, one ToolTip for every control, and the
 * mutable dialog texts and zoom level.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ValvoTix
{
    /// <summary>
    /// Права пользователя на действия
    /// </summary>
    public static class CL_Rights_Utils
    {
        /// <summary>
        /// Right names as they appear in the grant's ActionRights; pass them to
        /// Do_UserHasActionRight.
        /// </summary>
        public const string ActionRight_Right_AddImageAllowed = "Right_AddImageAllowed";
        public const string ActionRight_Right_DelImageAllowed = "Right_DelImageAllowed";

        /// <summary>
        /// Есть ли у вошедшего пользователя право на действие (без входа прав нет)
        /// </summary>
        public static bool Do_UserHasActionRight(string actionRight)
        {
            // False while Grant is null, so no right passes before login; after that the name must
            // be in ActionRights.
            return FormMain.Grant != null && FormMain.Grant.ActionRights.Contains(actionRight);
        }
    }

    /// <summary>
    /// Строки интерфейса
    /// </summary>
    public static class CL_Localization_Utils
    {
        /// <summary>
        /// Keys use the default string comparer, so they match exactly, case included.
        /// </summary>
        private static readonly Dictionary<string, string> Strings = new Dictionary<string, string>
        {
            { "loadFiles_Tabtext", "Картинки" },
            { "ImageManip_Click", "Щелкните, чтобы выбрать картинку" },
            { "ImageManip_AddItem", "Добавить картинки" },
            { "ImageManip_FilterPics", "Картинки" },
            { "ImageMani_SizeErrMsg", "Файл больше 32 МБ и не может быть добавлен." },
            { "file_Err1", "Файл" },
            { "file_Err2", "не является картинкой." },
            { "images_Control_Plus_MouseWheel_ZoomInOut", "Ctrl + колесо мыши: увеличить / уменьшить" },
            { "ImageMani_DeleteItem", "Удаление картинки" },
            { "ImageMani_DeleteItem_Msg1", "Удалить картинку" },
            { "ImageMani_DeleteItem_Msg2", "Картинка будет убрана из записи." },
            { "LocalizationString", "Комментарий" },
        };

        public static string getString(string key)
        {
            string text;
            // An unknown key comes back as itself, e.g. getString("NoSuchKey") returns
            // "NoSuchKey", so a missing entry shows its key instead of failing; a null key throws
            // from TryGetValue.
            return Strings.TryGetValue(key, out text) ? text : key;
        }

        /// <summary>
        /// Строка; withNewLine - с переводом строки в конце
        /// </summary>
        public static string getString(string key, bool withNewLine)
        {
            // getString("file_Err1", true) gives "Файл" plus Environment.NewLine; with false it
            // equals the one-argument overload.
            return getString(key) + (withNewLine ? Environment.NewLine : "");
        }
    }

    public static class CL_Dialogs_Utils
    {
        /// <summary>
        /// These are writable public fields, so a change here holds for every later dialog.
        /// </summary>
        public static string dialogTitle_Missing_Info = "Недостаточно данных";
        public static string dialogTitle_OffService = "База данных недоступна";
        public static string dialogText_OffService = "Нет связи с базой данных. Повторите действие позже.";
    }

    public static class CL_Error_Utils
    {
        /// <summary>
        /// Показать сообщение об ошибке; exitApp - затем закрыть программу
        /// </summary>
        public static void StaticDataShow(string message, bool showStack, bool exitApp)
        {
            // With showStack the appended trace is Environment.StackTrace, the stack of this call,
            // not of any exception.
            MessageBox.Show(showStack ? message + Environment.NewLine + Environment.StackTrace : message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Runs only after the box is closed, since MessageBox.Show blocks until then.
            if (exitApp) Application.Exit();
        }
    }

    public static class CL_App_Utils
    {
        public static void DoEvents()
        {
            // Handles pending window messages so the UI can repaint during long work on the UI
            // thread.
            Application.DoEvents();
        }
    }

    /// <summary>
    /// Nothing here clamps ImagesZoomLevel to 0..3, so code that writes it must keep it in range.
    /// </summary>
    public static class CL_App_Data
    {
        /// <summary>
        /// Размер миниатюр картинок: 0..3
        /// </summary>
        public static int ImagesZoomLevel = 0;
    }
}

namespace ValvoTix.CL_ToolTip
{
    public static class CL_ToolTip_Utils
    {
        /// <summary>
        /// A later SetToolTip on the same control replaces its earlier text.
        /// </summary>
        private static readonly ToolTip ToolTip = new ToolTip();

        public static void ActivateOnControl(Control control, string text)
        {
            ToolTip.SetToolTip(control, text);
        }
    }
}

namespace ValvoTix.CL_Forms
{
    public static class CL_UserControl
    {
        /// <summary>
        /// Элемент заполняет свою вкладку, как форма
        /// </summary>
        public static void FormToUserControl(UserControl control)
        {
            // Only Dock is set; the control fills its parent once added to it.
            control.Dock = DockStyle.Fill;
        }
    }
}
