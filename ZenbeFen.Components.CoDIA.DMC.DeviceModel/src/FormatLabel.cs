/*
 * Rewrites the labels and string values of device data objects. DoCalculate is empty, so the class
 * computes nothing as a dependency itself; its public helpers take a target object and change it
 * directly. Most label helpers build a new LocalizedStringValue that keeps the old resource
 * namespace, id, uuid and default text and only swaps the format arguments. Several of them act
 * only when the current label already has arguments.
 */
namespace ZenbeFen.Components.CoDIA.DMC.DeviceModel
{
    using System;
    using global::CoDIA.BasicDataTypes;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
    using global::CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects.Constraints;
    using global::CoDIA.Extension.Frameworks.DataObjects.Framework;
    using global::CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
    using global::CoDIA.Infrastructure.DesignByContract;
    using global::CoDIA.Extension.Frameworks.DataObjects.DataObjects.Constraints;
    using global::CoDIA.Infrastructure.Localization;

    public class FormatLabel : DeviceAttributeDependency
    {
        #region Method(s)
        public override void DoCalculate(CalcInfo calcInfo)
        {
        }

        /// <summary>
        /// Replaces any existing arguments with the single number nr; a label without arguments is
        /// left alone, yet true is still returned.
        /// </summary>
        public bool AddNumberToMenu(EDDMenuDataObject target, uint nr) 
        {
            if (target.Label.StringArgs != null)
            {
                target.Label = new LocalizedStringValue(target.Label.ResourceNamespace, target.Label.Id, target.Label.Uuid, target.Label.DefaultText, "-", nr);
            }
            return true;
        }

        /// <summary>
        /// Works like the single-number form, with nr1 and nr2 as the two format arguments.
        /// </summary>
        public bool AddNumberToMenu(EDDMenuDataObject target, int nr1, int nr2)
        {
            if (target.Label.StringArgs != null)
            {
                target.Label = new LocalizedStringValue(target.Label.ResourceNamespace, target.Label.Id, target.Label.Uuid, target.Label.DefaultText, "-", nr1, nr2);
            }
            return true;
        }

        /// <summary>
        /// Replaces every literal %%d in the current value with the decimal number, so "Relay %%d"
        /// with 2 becomes "Relay 2"; a null Value throws NullReferenceException.
        /// </summary>
        public void AddNumberToStringValue(EDDStringEUCDataObject target, int nr) 
        {
            string text = target.Value;
            target.Value = text.Replace("%%d", nr.ToString());
        }

        /// <summary>
        /// With one argument, the default text of the TXT_ACTIVE resource is appended to it. With
        /// two or three, the suffix goes on the second and the others are kept.
        /// Any other count leaves the label unchanged. Always returns true.
        /// </summary>
        public bool AddActiveToMenu(EDDMenuDataObject target)
        {
            if (target.Label.StringArgs != null)
            {
                switch (target.Label.StringArgs.Length)
                {
                    case 1:
                        {
                            // Only activeText's DefaultText is read, and it is joined to the first
                            // argument with one space.
                            LocalizedStringValue activeText = new LocalizedStringValue("DeviceModelResources", "TXT_ACTIVE", "cb020458-f887-4965-810e-e7d3693754c4", "(aktiv)", "-");
                            string active1 = target.Label.StringArgs[0].ToString() + " " + activeText.DefaultText;
                            target.Label = new LocalizedStringValue(target.Label.ResourceNamespace, target.Label.Id, target.Label.Uuid, target.Label.DefaultText, "-", active1);
                            break;
                        }
                    case 2:
                    case 3:
                        {
                            LocalizedStringValue activeText = new LocalizedStringValue("DeviceModelResources", "TXT_ACTIVE", "cb020458-f887-4965-810e-e7d3693754c4", "(aktiv)", "-");
                            string active2 = target.Label.StringArgs[1].ToString() + " " + activeText.DefaultText;
                            // Cloning copies the argument array so the old label's array is never
                            // written to; only index 1 changes, and any third argument is carried
                            // over.
                            object[] args = (object[])target.Label.StringArgs.Clone();
                            args[1] = active2;
                            target.Label = new LocalizedStringValue(target.Label.ResourceNamespace, target.Label.Id, target.Label.Uuid, target.Label.DefaultText, "-", args);
                            break;
                        }
                }
            }
            return true;
        }

        /// <summary>
        /// Wraps the given LocalizedString as the new label, replacing the whole label including
        /// its arguments.
        /// </summary>
        public void ReplaceText(DataObjectBase target, LocalizedString label) 
        {
            target.Label = new LocalizedStringValue(label);
        }

        /// <summary>
        /// Unlike AddNumberToMenu, this sets nr as the only argument even when the current label
        /// has none.
        /// </summary>
        public void ReplaceParamLabel(DataObjectBase target, int nr) 
        {
            target.Label = new LocalizedStringValue(target.Label.ResourceNamespace, target.Label.Id, target.Label.Uuid, target.Label.DefaultText, "-", nr);
        }

        /// <summary>
        /// Switches to the generic 1_Argument resource with format {0}, so the label shows just the
        /// given string; it still acts only when the current label has arguments.
        /// </summary>
        public void ReplaceText(EDDMenuDataObject target, string label) 
        {
            if (target.Label.StringArgs != null)
            {
                target.Label = new LocalizedStringValue("DeviceModelResources", "1_Argument", "4e5d705e-9e3d-0b1a-c3d6-fcf516db26f7", "{0}", "-", label);
            }
        }

        public void ReplaceStringValue(EDDStringEUCDataObject target, string value) 
        {
            target.Value = value;
        }

        public void EmptyStringValue(EDDStringEUCDataObject target)
        {
            // An empty string rather than null keeps later calls such as AddNumberToStringValue
            // able to call Replace on the value.
            target.Value = "";
        }

        public void ReplaceItemText(EDDEnumerated8DataObject target, int index, LocalizedStringValue ls) 
        {
            // Sets the description of the item at index to ls.Value; the overload below does the
            // same for EDDEnumerated16DataObject.
            target.SetItemDescription(index, ls.Value);
        }

        public void ReplaceItemText(EDDEnumerated16DataObject target, int index, LocalizedStringValue ls)
        {
            target.SetItemDescription(index, ls.Value);
        }
        #endregion
    }
}
