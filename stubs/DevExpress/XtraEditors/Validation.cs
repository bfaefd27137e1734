// Stand-in for DevExpress.XtraEditors.DXErrorProvider (DevExpress WinForms is not served here): validation rules on controls, shown with an ErrorProvider.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// DXValidationProvider.Validate checks the rules set on controls together: it reads each
    /// control's EditValue, or its Text when it is not a BaseEdit, then sets or clears that
    /// control's ErrorProvider mark and raises ValidationFailed for each failure.
    /// </summary>
    public enum ConditionOperator { None, Equals, NotEquals, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, BeginsWith, EndsWith, Contains, NotContains, Like, NotLike, IsBlank, IsNotBlank, AnyOf, NotAnyOf }

    public abstract class ValidationRuleBase
    {
        public string ErrorText { get; set; } = "Value is not valid";
        public abstract bool Validate(Control control, object value);
    }

    public class ConditionValidationRule : ValidationRuleBase
    {
        public ConditionOperator ConditionOperator { get; set; }

        public override bool Validate(Control control, object value)
        {
            bool blank = value == null || value == DBNull.Value || value.ToString().Trim() == "";
            switch (ConditionOperator)
            {
                case ConditionOperator.IsBlank: return blank;
                case ConditionOperator.IsNotBlank: return !blank;
                // Every operator except IsBlank and IsNotBlank passes in this stub, unlike
                // DevExpress, which also tests the comparison operators.
                default: return true;
            }
        }
    }

    public class ValidationFailedEventArgs : EventArgs
    {
        public ValidationFailedEventArgs(Control invalidControl, string errorText) { InvalidControl = invalidControl; ErrorText = errorText; }
        public Control InvalidControl { get; }
        public string ErrorText { get; }
    }

    public delegate void ValidationFailedEventHandler(object sender, ValidationFailedEventArgs e);

    public class DXValidationProvider
    {
        private readonly Dictionary<Control, ValidationRuleBase> rules = new Dictionary<Control, ValidationRuleBase>();
        private readonly ErrorProvider errors = new ErrorProvider();

        public event ValidationFailedEventHandler ValidationFailed;

        public void SetValidationRule(Control control, ValidationRuleBase rule)
        {
            if (control == null) return;
            if (rule == null) rules.Remove(control); else rules[control] = rule;
        }

        public void RemoveControlError(Control control)
        {
            if (control != null) errors.SetError(control, "");
        }

        /// <summary>Checks every control that has a rule; marks and reports the ones that fail.</summary>
        public bool Validate()
        {
            bool valid = true;
            foreach (var pair in rules)
            {
                var edit = pair.Key as BaseEdit;
                object value = edit != null ? edit.EditValue : pair.Key.Text;
                if (pair.Value.Validate(pair.Key, value))
                {
                    errors.SetError(pair.Key, "");
                    continue;
                }
                valid = false;
                errors.SetError(pair.Key, pair.Value.ErrorText);
                ValidationFailed?.Invoke(this, new ValidationFailedEventArgs(pair.Key, pair.Value.ErrorText));
            }
            return valid;
        }
    }
}
