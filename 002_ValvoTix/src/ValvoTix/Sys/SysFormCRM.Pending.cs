namespace ValvoTix
{
    // Форма CRM (SysFormCRM.cs) входит в сборку своей задачей; до того Sys_Methods ссылается на этот тип
    public partial class SysFormCRM : BaseMDIChild
    {
    }
}
