using System;
using System.Linq;
using System.Reflection;
using CoDIA.Extension.Frameworks.DataObjects.Framework;
using CoDIA.Extension.Frameworks.DataObjects.RulesAndDependencies;
using ZenbeFen.Components.CoDIA.DMC.DeviceModel;

namespace DeviceModel.Tests
{
    /// <summary>
    /// Joins the device model's classes as the host framework does: fills the container arrays,
    /// resolves "$." paths and item names by reflection, and runs a rule that an attribute names
    /// on the objects at its paths.
    /// </summary>
    public class HostFramework
    {
        public readonly DatasetParameterContainer Parameters = Filled(new DatasetParameterContainer(null));
        public readonly DatasetImagesContainer ImageContainer = new DatasetImagesContainer();
        public DatasetState DatasetState = new DatasetState(false);

        public static T Filled<T>(T container)
        {
            foreach (FieldInfo field in container.GetType().GetFields())
            {
                var array = field.GetCustomAttribute<DataObjectContainerArrayAttribute>();
                if (array != null)
                {
                    Type elementType = field.FieldType.GetElementType();
                    Array elements = Array.CreateInstance(elementType, array.Count);
                    for (int i = 0; i < array.Count; i++)
                    {
                        elements.SetValue(Activator.CreateInstance(elementType), i);
                    }
                    field.SetValue(container, elements);
                }
            }
            return container;
        }

        /// <summary>
        /// Follows a path such as "P_Relay_Unit[1].Value" from an object; null when a part is missing.
        /// </summary>
        public static object Resolve(object start, string path)
        {
            object current = start;
            foreach (string part in path.Split('.'))
            {
                string[] nameAndIndex = part.TrimEnd(']').Split('[');
                Type type = current.GetType();
                FieldInfo field = type.GetField(nameAndIndex[0]);
                PropertyInfo property = type.GetProperty(nameAndIndex[0]);
                current = field != null ? field.GetValue(current) : property?.GetValue(current);
                if (current != null && nameAndIndex.Length == 2)
                {
                    current = ((Array)current).GetValue(int.Parse(nameAndIndex[1]));
                }
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        /// <summary>
        /// Resolves a "$." path; "{0}" stands for the index of the container that holds the target.
        /// </summary>
        public object ResolveDollarPath(string path, int index)
        {
            return Resolve(this, path.Substring(2).Replace("{0}", index.ToString()));
        }

        /// <summary>
        /// Runs the dependency rule of this name that the target's attributes name.
        /// </summary>
        public void Calculate(DataObjectBase target, string ruleName, int index = 0)
        {
            DependencyAttribute dependency = target.Attributes.OfType<DependencyAttribute>().Single(a => a.RuleType.Name == ruleName);
            var rule = (DeviceAttributeDependency)Activator.CreateInstance(dependency.RuleType);
            rule.DoCalculate(Join(target, dependency.Paths, index));
        }

        /// <summary>
        /// Runs the constraint rule of this name that the target's attributes name.
        /// </summary>
        public bool IsValid(DataObjectBase target, string ruleName, int index = 0)
        {
            ConstraintAttribute constraint = target.Attributes.OfType<ConstraintAttribute>().Single(a => a.RuleType.Name == ruleName);
            var rule = (ConstraintRule)Activator.CreateInstance(constraint.RuleType);
            return rule.IsValid(Join(target, constraint.Paths, index));
        }

        private CalcInfo Join(DataObjectBase target, string[] paths, int index)
        {
            return new CalcInfo(target, DatasetState, Parameters, paths.Select(path => ResolveDollarPath(path, index)).ToArray());
        }
    }
}
