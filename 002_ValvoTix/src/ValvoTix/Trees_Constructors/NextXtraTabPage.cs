using DevExpress.XtraTab;

namespace ValvoTix
{
    // Вкладка дочернего окна конструктора со своим меню (рибоном)
    public class NextXtraTabPage : XtraTabPage
    {
        // действие с меню вкладки: показать/скрыть
        public void Action_Ribbon(int action, bool show)
        {
        }
    }
}
