/*
 * Drives a device model from a console program in the order a host would: it creates a dataset and
 * gives its device model a parameter container, reads parameters by field name through reflection,
 * lists menus through the list type each menu names, converts device bytes through two filters and
 * back, relabels a relay menu, and runs two dependency rules found through attributes. Main sets
 * the static dataset and parameters fields first, and Evaluate and Resolve read them, so those two
 * methods work only after that setup.
 */
using System;
using System.Linq;
using CoDIA.BasicDataTypes;
using CoDIA.Extension.EDDDataTypes.ListItem;
using CoDIA.Extension.Frameworks.DataObjects.Framework;
using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
using CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Infrastructure.Filters;
using ZenbeFen.Components.CoDIA.DeviceModel.CDI_11_34_0101_CM14DO;
using ZenbeFen.Components.CoDIA.DMC.DeviceModel;

namespace DeviceModelExample
{
    /// <summary>
    /// Does the host framework's part for the device model of folder 001: creates its dataset,
    /// reads its parameters and menus, runs its filters, relabels a menu and evaluates two of its
    /// rules, and prints what comes out.
    /// </summary>
    internal static class Program
    {
        private static Dataset dataset;
        private static DatasetParameterContainer parameters;

        private static void Main()
        {
            dataset = new Dataset();
            // The same container object is later handed to each rule, so values set on it are the
            // values the rules read.
            parameters = new DatasetParameterContainer(null);
            ((OfflineDeviceModelDataset)dataset.DeviceModel).Parameters = parameters;
            Console.WriteLine("Dataset created, online: {0}", dataset.DatasetState.IsOnlineDataset);

            Console.WriteLine();
            Console.WriteLine("Parameters (default, unit, label):");
            foreach (string name in new[] { "P_IN_MainUnit", "P_AI_Damping", "P_InChk_Duration", "P_InChk_Tolerance", "P_SYSTEM_Tag" })
            {
                // Each name must match a public field of the container; for an unknown name
                // GetField returns null and the GetValue call throws.
                var parameter = (DataObjectBase)typeof(DatasetParameterContainer).GetField(name).GetValue(parameters);
                // Value is read through reflection because its type differs from parameter to
                // parameter; it is printed with its own ToString.
                object value = parameter.GetType().GetProperty("Value").GetValue(parameter);
                // A parameter with a null unit prints '-' in the unit column.
                Console.WriteLine("  {0,-17} {1,-13} {2,-4} {3}", name, value, parameter.Unit ?? "-", parameter.Label.Value);
            }

            var menus = new DatasetOfflineMenuContainer();
            ListMenu("OfflineDeviceMenu", menus.OfflineDeviceMenu);
            ListMenu("M_SETUP_EXTSETUP_INPUT", menus.M_SETUP_EXTSETUP_INPUT);

            Console.WriteLine();
            // Each line shows the device bytes, the forward result and the reverse of that result,
            // so a filter that round-trips prints the same bytes first and last.
            ConvertForwardAndBack("Date (2023, 12, 31)", new ByteArrayToEDDDate(), 0xE7, 0x07, 0x0C, 0x00, 0x1F, 0x00);
            ConvertForwardAndBack("Duration (1 h 30 min)", new ByteArrayToEDDDuration(), 0x01, 0x00, 0x1E, 0x00);

            // The framework fills the "{0}" of each relay menu's label with the menu's index.
            Console.WriteLine();
            var relay = new DatasetOfflineMenuContainer.M_SETUP_EXTSETUP_RELAY_Container();
            LocalizedStringValue label = relay.Menu.Label;
            // Namespace, id, uuid and default text are kept; only the last two constructor
            // arguments change.
            relay.Menu.Label = new LocalizedStringValue(label.ResourceNamespace, label.Id, label.Uuid, label.DefaultText, "-", 0);
            Console.WriteLine("Relay menu label:        {0}", relay.Menu.Label.Value);
            var formatLabel = new FormatLabel();
            formatLabel.AddNumberToMenu(relay.Menu, 1);
            Console.WriteLine("After AddNumberToMenu:   {0}", relay.Menu.Label.Value);
            // Called after AddNumberToMenu, so the printed line shows the label as it stands after
            // both calls.
            formatLabel.AddActiveToMenu(relay.Menu);
            Console.WriteLine("After AddActiveToMenu:   {0}", relay.Menu.Label.Value);

            Console.WriteLine();
            // The rule runs directly here, so Visible shows only this rule's result against the
            // dataset state that was printed as not online or online at the start.
            Evaluate(menus.M_DIAG_LOGBOOK, "MenuOnline_Visibility");
            Console.WriteLine("M_DIAG_LOGBOOK (MenuOnline_Visibility) visible offline: {0}", menus.M_DIAG_LOGBOOK.Visible);

            // The value is set before the post-edit rule runs, because the rule takes its inputs
            // from this same container; P_MiR_LowerRange1 is then printed to show what the rule
            // left there.
            parameters.P_AOUT_LowerRange1.Value = 4f;
            Evaluate(parameters.P_AOUT_LowerRange1, "P_AOUT_LowerRange1_PostEditAction");
            Console.WriteLine("P_AOUT_LowerRange1 edited to 4, P_MiR_LowerRange1 now: {0}", parameters.P_MiR_LowerRange1.Value);
        }

        private static void ListMenu(string name, EDDMenuDataObject menu)
        {
            // Single throws unless the menu carries exactly one ListTypeAttribute.
            Type listType = menu.Attributes.OfType<ListTypeAttribute>().Single().ListType;
            // CreateInstance needs the list type to have a public parameterless constructor.
            var list = (IEDDMenuItemsListProvider)Activator.CreateInstance(listType);
            Console.WriteLine();
            Console.WriteLine("{0} \"{1}\" ({2}):", name, menu.Label.Value, listType.Name);
            foreach (MenuListItem item in list.GetList())
            {
                // Any item that is not a MenuMenuListItem is printed as a parameter.
                Console.WriteLine("  {0,-9} {1}", item is MenuMenuListItem ? "menu" : "parameter", item.Reference);
            }
        }

        private static void ConvertForwardAndBack(string name, FilterBase filter, params byte[] deviceBytes)
        {
            var forward = (ByteArrayValue)filter.Forward(new ByteArrayValue(deviceBytes));
            var back = (ByteArrayValue)filter.Reverse(forward);
            Console.WriteLine("{0}: {1} -> {2} -> {3}", name, Hex(deviceBytes), Hex(forward.Value), Hex(back.Value));
        }

        private static string Hex(byte[] bytes)
        {
            // BitConverter joins bytes with dashes; replacing them turns 0A-FF into 0A FF.
            return BitConverter.ToString(bytes).Replace('-', ' ');
        }

        /// <summary>
        /// Runs the rule a data object names by type, on the objects and values at its paths.
        /// </summary>
        private static void Evaluate(DataObjectBase target, string ruleName)
        {
            // Single throws when no dependency, or more than one, has a rule type of that name.
            DependencyAttribute dependency = target.Attributes.OfType<DependencyAttribute>().Single(d => d.RuleType.Name == ruleName);
            // Inputs keep the order of the attribute's paths and reach the rule in that order.
            object[] inputs = dependency.Paths.Select(Resolve).ToArray();
            // The rule type must derive from DeviceAttributeDependency, or the cast throws.
            var rule = (DeviceAttributeDependency)Activator.CreateInstance(dependency.RuleType);
            rule.DoCalculate(new CalcInfo(target, dataset.DatasetState, parameters, inputs));
        }

        private static object Resolve(string path)
        {
            // A path needs at least three dot-separated parts: a.DatasetState.B reads property B
            // of the dataset state, and a path with any other second part reads field C of the
            // parameter container for a.x.C; a path with fewer parts throws
            // IndexOutOfRangeException.
            string[] parts = path.Split('.');
            if (parts[1] == "DatasetState")
            {
                return typeof(DatasetState).GetProperty(parts[2]).GetValue(dataset.DatasetState);
            }
            return typeof(DatasetParameterContainer).GetField(parts[2]).GetValue(parameters);
        }
    }
}
