/*
 * Exercises the device model through the HostFramework helper. Byte-conversion filters are run
 * forward and back, and every enumerated parameter default and every menu entry is checked against
 * the lists its attributes name. Single dependency and constraint rules are run on chosen
 * parameters. Each test reads and writes the same filled parameter objects that the rules reach
 * through the paths HostFramework resolves. Objects are found by reflection over public fields, so
 * a list entry that names no existing field shows up as a missing reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CoDIA.BasicDataTypes;
using CoDIA.Extension.EDDDataTypes.ListItem;
using CoDIA.Extension.Frameworks.DataObjects.Framework;
using CoDIA.Extension.Frameworks.EDDDataObjects.Attributes;
using CoDIA.Extension.Frameworks.EDDDataObjects.DataObjects;
using CoDIA.Infrastructure.Filters;
using Xunit;
using ZenbeFen.Components.CoDIA.DMC.DeviceModel;

namespace DeviceModel.Tests
{
    public class DeviceModelTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for every test, so each test gets its own
        /// filled parameter set and dataset state, and values written by one test do not reach
        /// another.
        /// </summary>
        private readonly HostFramework host = new HostFramework();

        [Theory]
        [InlineData(typeof(ByteArrayToEDDDate), "E7 07 0C 00 1F 00", "1F 0C 7B")]
        [InlineData(typeof(ByteArrayToEDDDateTime), "01 02 03 04 05 06", "04 03 02 01 06 05")]
        [InlineData(typeof(ByteArrayToEDDDuration), "01 00 1E 00", "00 52 65 C0 00 00")]
        public void FilterConvertsForwardAndBackToTheDeviceBytes(Type filterType, string device, string converted)
        {
            var filter = (FilterBase)Activator.CreateInstance(filterType);

            // Each row is a round trip: Forward must give the converted bytes, and Reverse applied
            // to that result must give back the original device bytes, so both directions are
            // checked against each other.
            var forward = (ByteArrayValue)filter.Forward(new ByteArrayValue(Bytes(device)));
            var back = (ByteArrayValue)filter.Reverse(forward);

            Assert.Equal(Bytes(converted), forward.Value);
            Assert.Equal(Bytes(device), back.Value);
        }

        [Theory]
        [InlineData(typeof(ByteArrayToEDDDate), "E7 07 0C 00")]
        [InlineData(typeof(ByteArrayToEDDDuration), "00 52 65 C0 00 00")]
        public void FilterRefusesAnInputOfTheWrongLength(Type filterType, string device)
        {
            var filter = (FilterBase)Activator.CreateInstance(filterType);

            // The date input is cut to four of its six device bytes, and the duration filter gets
            // six bytes, the length of its own converted output, instead of its four-byte device
            // input; both must be refused with ArgumentException.
            Assert.Throws<ArgumentException>(() => filter.Forward(new ByteArrayValue(Bytes(device))));
        }

        [Fact]
        public void EveryEnumeratedDefaultIsAnEntryOfItsList()
        {
            // A parameter counts as enumerated when it carries a ListTypeAttribute; DataObjects
            // flattens array fields into the Value objects of their elements, so each relay's copy
            // is checked on its own.
            var enumerated = DataObjects(host.Parameters).Where(o => o.Attributes.OfType<ListTypeAttribute>().Any()).ToList();

            foreach (DataObjectBase parameter in enumerated)
            {
                Type listType = parameter.Attributes.OfType<ListTypeAttribute>().Single().ListType;
                var list = (IEDDEnumeratedListProvider)Activator.CreateInstance(listType);
                // The default is read through the Value property by reflection because the
                // parameter types differ, and Convert.ToUInt32 brings it to a uint so it can be
                // compared with each list item's value.
                uint value = Convert.ToUInt32(parameter.GetType().GetProperty("Value").GetValue(parameter));
                Assert.True(list.GetList().Any(item => item.Value == value), parameter.Label?.Value + " default " + value + " missing from " + listType.Name);
            }
            // These two asserts tie the loop to known data: the main unit default must be 12, and
            // the second relay's mode object must be among the enumerated parameters, so an empty
            // selection cannot pass unnoticed.
            Assert.Equal(12, host.Parameters.P_IN_MainUnit.Value);
            Assert.Contains(host.Parameters.P_Relay_Mode[1].Value, enumerated);
        }

        [Fact]
        public void EveryMenuItemNamesAnExistingMenuParameterOrImage()
        {
            var missing = new List<string>();
            // Both menu containers go through HostFramework.Filled first, because their relay menu
            // arrays stay null until it creates as many elements as each array attribute counts.
            foreach (object menus in new object[] { HostFramework.Filled(new DatasetOfflineMenuContainer()), HostFramework.Filled(new DatasetOnlineMenuContainer()) })
            {
                foreach (FieldInfo field in menus.GetType().GetFields())
                {
                    var relayMenus = field.GetValue(menus) as DatasetOfflineMenuContainer.M_SETUP_EXTSETUP_RELAY_Container[];
                    var onlineRelayMenus = field.GetValue(menus) as DatasetOnlineMenuContainer.M_SETUP_EXTSETUP_RELAY_Container[];
                    // A field is either an array of relay menu containers, whose Menu objects are
                    // taken in order, or a single menu; fields of any other type give an empty
                    // sequence and are skipped.
                    var menuObjects = relayMenus != null ? relayMenus.Select(r => r.Menu)
                        : onlineRelayMenus != null ? onlineRelayMenus.Select(r => r.Menu)
                        : new[] { field.GetValue(menus) as EDDMenuDataObject }.Where(m => m != null);
                    // index counts the menus within one field, so for a relay array it is the
                    // relay's position and replaces {0} in image and parameter references; for a
                    // single menu it stays 0.
                    int index = 0;
                    foreach (EDDMenuDataObject menu in menuObjects)
                    {
                        Type listType = menu.Attributes.OfType<ListTypeAttribute>().Single().ListType;
                        foreach (MenuListItem item in ((IEDDMenuItemsListProvider)Activator.CreateInstance(listType)).GetList())
                        {
                            // Column breaks need no target, menu references are looked up in the
                            // same menu container, image references as dollar paths from the host,
                            // and everything else as a parameter path; Resolve gives null for a
                            // missing part, and anything that is not a data object counts as
                            // missing.
                            object found = item is ColumnbreakMenuListItem ? item
                                : item is MenuMenuListItem ? HostFramework.Resolve(menus, item.Reference)
                                : item is ImageMenuListItem ? host.ResolveDollarPath(item.Reference, index)
                                : HostFramework.Resolve(host.Parameters, item.Reference.Replace("{0}", index.ToString()));
                            if (!(found is DataObjectBase || found is ColumnbreakMenuListItem))
                            {
                                missing.Add(listType.Name + ": " + item.Reference);
                            }
                        }
                        index++;
                    }
                }
            }
            // All missing references are collected before the single assertion, so one run lists
            // every broken entry together with its list type.
            Assert.Empty(missing);
        }

        [Theory]
        [InlineData("Relais {0}", new object[] { 2 }, "Relais 2 (aktiv)")]
        [InlineData("{0}: {1}, {2}", new object[] { "Relais", 2, "Grenzwert" }, "Relais: 2 (aktiv), Grenzwert")]
        public void AddActiveToMenuMarksTheMenuNumberAndKeepsTheOtherArguments(string text, object[] args, string expected)
        {
            // The label is a format text with arguments; AddActiveToMenu must append " (aktiv)" to
            // the numeric menu argument, whether it is the only argument or the second of three,
            // and leave the other arguments unchanged.
            var relay = new DatasetOfflineMenuContainer.M_SETUP_EXTSETUP_RELAY_Container();
            relay.Menu.Label = new LocalizedStringValue("DeviceModelResources", "1736", "0d0c5b87-9d45-45e0-9d10-2c21c98cf6e2", text, "-", args);

            new FormatLabel().AddActiveToMenu(relay.Menu);

            Assert.Equal(expected, relay.Menu.Label.Value);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void OnlineOnlyMenuIsShownOnlyInAnOnlineDataset(bool online)
        {
            var menus = new DatasetOfflineMenuContainer();
            // The visibility rule reads the dataset state through the CalcInfo that HostFramework
            // builds, so the state has to be set before Calculate runs.
            host.DatasetState = new DatasetState(online);

            host.Calculate(menus.M_DIAG_LOGBOOK, "MenuOnline_Visibility");

            Assert.Equal(online, menus.M_DIAG_LOGBOOK.Visible);
        }

        [Theory]
        [InlineData(4f)]
        [InlineData(12.5f)]
        public void EditedOutputLimitIsCopiedToItsTwin(float edited)
        {
            host.Parameters.P_AOUT_LowerRange1.Value = edited;

            // Running the post-edit rule named on P_AOUT_LowerRange1 must leave the same value in
            // P_MiR_LowerRange1, for both a whole and a fractional value.
            host.Calculate(host.Parameters.P_AOUT_LowerRange1, "P_AOUT_LowerRange1_PostEditAction");

            Assert.Equal(edited, host.Parameters.P_MiR_LowerRange1.Value);
        }

        [Theory]
        [InlineData(4f, true)]
        [InlineData(30f, false)]
        public void RangeCheckRefusesALowerLimitAboveTheUpperOne(float lower, bool valid)
        {
            // With the upper limit fixed at 20, a lower limit of 4 passes and 30 is refused; the
            // constraint is looked up on the upper-range object and reads its values through the
            // paths its attribute names.
            host.Parameters.P_DI_LowerRange1.Value = lower;
            host.Parameters.P_DI_UpperRange1.Value = 20f;

            Assert.Equal(valid, host.IsValid(host.Parameters.P_DI_UpperRange1, "P_MiR_LowerRange1_Check"));
        }

        [Theory]
        [InlineData((ushort)1, "1")]
        [InlineData((ushort)16, "16")]
        public void RelaySwitchPointIsShownInItsRelaysUnit(ushort unit, string shown)
        {
            // Value.Value sets the raw unit code inside the second relay's unit object; Calculate
            // is given index 1 so the rule's {0} paths resolve to that same relay, and the switch
            // point's Unit must then show the code as text.
            host.Parameters.P_Relay_Unit[1].Value.Value = unit;
            DataObjectBase setPoint = host.Parameters.P_Relay_SetPoint[1].Value;

            host.Calculate(setPoint, "CalculateKFloatUnitEnumList", 1);

            Assert.Equal(shown, setPoint.Unit);
        }

        /// <summary>
        /// Each public field is taken as a data object, except array fields, which yield the Value
        /// field of each element container.
        /// </summary>
        private static IEnumerable<DataObjectBase> DataObjects(DatasetParameterContainer parameters)
        {
            foreach (FieldInfo field in parameters.GetType().GetFields())
            {
                object value = field.GetValue(parameters);
                if (value is Array containers)
                {
                    foreach (object container in containers)
                    {
                        yield return (DataObjectBase)container.GetType().GetField("Value").GetValue(container);
                    }
                }
                else
                {
                    yield return (DataObjectBase)value;
                }
            }
        }

        /// <summary>
        /// Splits on single spaces and reads each part as hex, so "0A FF" gives the bytes 10 and
        /// 255.
        /// </summary>
        private static byte[] Bytes(string hex)
        {
            return hex.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
        }
    }
}
