/*
 * Runs a full install from the command line: it can build a demo source container, loads the
 * business object from the source container, or from the target when the source is missing, and
 * calls its functions by name in a fixed order, Initialize, SetSetupProperties, GetFeatureList,
 * SetFeatureList, Install and Verify, stopping at the first that reports failure. Close is called
 * afterwards whether the calls succeeded or not. Each call's last argument receives a status
 * document that Result prints, and install and verify progress arrives through a callback on
 * NotificationPrinter. Logger and printer derive from MarshalByRefObject, so the business object
 * in its own AppDomain calls back into them by reference.
 */
using System;
using System.IO;
using ZenbeFen.SetupTooling.GUIDomainAssemblyLoader;
using ZenbeFen.SetupTooling.Interfaces;
using ZenbeFen.SetupTooling.SetupContainerFunctions.XML.Interface;
using ZenbeFen.SetupTooling.XML;
using ZenbeFen.SetupTooling.XML.Properties;
using ZenbeFen.SetupTooling.XML.Status;
using PropertyType = ZenbeFen.SetupTooling.XML.Properties.PropertyType;

namespace ZenbeFen.SetupTooling.Examples
{
    /// <summary>
    /// Does the setup program's part: loads the business object out of the setup container in its
    /// own AppDomain and installs every feature of the source into the target.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exit codes: 2 for wrong usage, 1 when no container exists or a call fails, 0 after a
            // full install and verify.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: SetupExample <source container> <target container> [--build-demo]");
                return 2;
            }
            string source = Path.GetFullPath(args[0]);
            string target = Path.GetFullPath(args[1]);
            // The flag is recognized only as the third argument, and building overwrites any file
            // at the source path.
            if (args.Length > 2 && args[2] == "--build-demo")
            {
                BuildDemo(source);
            }

            // The business object comes from the source, or from the target of an earlier run.
            string container = File.Exists(source) ? source : target;
            if (!File.Exists(container))
            {
                Console.WriteLine("Neither '{0}' nor '{1}' exists.", source, target);
                return 1;
            }

            var logger = new ConsoleLogger();
            var notifications = new NotificationPrinter();
            // The container's bytes are handed over as a memory stream; the loader is disposed at
            // the end of the block, after Close.
            using (GUIContainerAssemblyLoader loader = ContainerAssemblyAccess.CreateContainerAssemblyLoader(new MemoryStream(File.ReadAllBytes(container)), logger))
            {
                // && stops at the first call that returns false, so no later step runs after a
                // failure. The trailing null in each call is the slot that receives the status;
                // for Install the arguments are the callback and that slot, and Result reads index
                // 1. InstallFolder is a folder named install beside the target file.
                bool installed = Call(loader, "Initialize", logger, target, source, 1033, null)
                    && Call(loader, "SetSetupProperties", XMLHelper.Serialize(new ContainerProperties
                    {
                        Properties = new[] { new PropertyType { Name = "InstallFolder", Value = Path.Combine(Path.GetDirectoryName(target), "install") } }
                    }, typeof(ContainerProperties)), null)
                    && SelectEveryFeature(loader)
                    && Call(loader, "Install", new DelegateCallbackNotification(notifications.Print), null)
                    && Call(loader, "Verify", new DelegateCallbackNotification(notifications.Print), null);
                // Close takes no arguments, so no status is read or printed for it.
                object[] none = new object[0];
                loader.ExecuteFunction("Close", ref none);
                return installed ? 0 : 1;
            }
        }

        /// <summary>
        /// Builds the demo source container from the plain files under demo/ and the assemblies
        /// beside this program.
        /// </summary>
        private static void BuildDemo(string source)
        {
            // Demo files and assemblies are both taken from the program's base directory.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // Creates the source's folder so the container file can be written into it.
            Directory.CreateDirectory(Path.GetDirectoryName(source));
            // The feature package is built first, and its bytes become the content of the
            // container's only feature.
            byte[] feature = ContainerBuilder.BuildPackage(Path.Combine(bin, "demo", "feature1"), "demo.feature1", "Demo Feature 1", "1.0.0.0", bin);
            ContainerBuilder.BuildSetupContainer(source, Path.Combine(bin, "demo", "setup"), "demo.setup", "Demo setup", "1.0.0.0", bin,
                new FeaturePackage("demo.feature1", "Demo Feature 1", "1.0.0.0", feature));
            Console.WriteLine("Built the demo source container '{0}'.", source);
        }

        private static bool SelectEveryFeature(GUIContainerAssemblyLoader loader)
        {
            // Two slots: GetFeatureList fills the first with the feature list XML and the last
            // with the status.
            object[] arguments = new object[2];
            if (!Result(loader, "GetFeatureList", ref arguments))
            {
                return false;
            }
            var features = (FeatureList)XMLHelper.Deserialize((string)arguments[0], typeof(FeatureList));
            Console.WriteLine("Features:");
            // A missing Feature array is treated as no features.
            foreach (FeatureListFeature feature in features.Feature ?? new FeatureListFeature[0])
            {
                foreach (PackagePropertiesType item in feature.FeatureItem)
                {
                    Console.WriteLine("  {0} '{1}' {2}.{3}.{4}.{5}: {6}, {7} bytes, requires {8}", feature.FeatureId, feature.Name,
                        item.Version.Major, item.Version.Minor, item.Version.Build, item.Version.Revision, item.State, item.PackedSize,
                        item.RequiredPackages == null ? "nothing" : string.Join(", ", Array.ConvertAll(item.RequiredPackages, package => package.PackageId)));
                    // Every item is asked to become activated; NewStateSpecified must be set as
                    // well, or the serializer leaves NewState out of the XML.
                    item.NewState = PackageStateType.activated;
                    item.NewStateSpecified = true;
                }
            }
            // The edited list is sent back whole, so items keep the values they were read with
            // apart from their new state.
            return Call(loader, "SetFeatureList", XMLHelper.Serialize(features, typeof(FeatureList)), null);
        }

        /// <summary>
        /// params wraps the arguments in a new array, so changes Result makes through ref stay
        /// inside this call.
        /// </summary>
        private static bool Call(GUIContainerAssemblyLoader loader, string function, params object[] arguments)
        {
            return Result(loader, function, ref arguments);
        }

        /// <summary>
        /// Calls a function of the business object and prints the status it puts in its last
        /// argument.
        /// </summary>
        private static bool Result(GUIContainerAssemblyLoader loader, string function, ref object[] arguments)
        {
            // ref lets the loader hand back a replaced arguments array; the result is cast to
            // bool, so the function must return a boolean.
            bool success = (bool)loader.ExecuteFunction(function, ref arguments);
            // The status XML is always taken from the last slot.
            SetupStatus status = SetupStatusSerializer.Deserialize((string)arguments[arguments.Length - 1]);
            Console.WriteLine("{0}: {1} (code {2}) {3}{4}", function, success ? "succeeded" : "failed", status.StatusCode, status.Message,
                status.InnerException == null ? string.Empty : " - " + status.InnerException.Message);
            return success;
        }

        /// <summary>
        /// Prints the notifications that the business object sends during install and verify.
        /// </summary>
        private class NotificationPrinter : MarshalByRefObject
        {
            public void Print(string xmlNotification)
            {
                // Any notification whose item is not progress is taken as the end of the run and
                // printed as finished.
                var notification = (Notification)XMLHelper.Deserialize(xmlNotification, typeof(Notification));
                var progress = notification.Item as NotificationProgress;
                if (progress == null)
                {
                    Console.WriteLine("  finished");
                }
                else
                {
                    // Percentages are padded to three characters, so 5 prints as "  5%".
                    Console.WriteLine("  {0,3}% {1} | {2,3}% {3}", progress.OverallProgress.Value, progress.OverallProgress.Text, progress.StepProgress.Value, progress.StepProgress.Text);
                }
            }
        }

        /// <summary>
        /// Writes warnings and errors of the business object to the console.
        /// </summary>
        private class ConsoleLogger : MarshalByRefObject, ISetupLogging
        {
            /// <summary>
            /// Only warnings, errors and fatal messages are printed; debug and info report as
            /// disabled and their messages are dropped.
            /// </summary>
            public bool IsDebugEnabled() { return false; }
            public bool IsInfoEnabled() { return false; }
            public bool IsWarnEnabled() { return true; }
            public bool IsErrorEnabled() { return true; }
            public bool IsFatalEnabled() { return true; }
            public void LogDebug(string logSource, string message) { }
            public void LogInfo(string logSource, string message) { }
            public void LogWarn(string logSource, string message) { Console.WriteLine("  warning: " + message); }
            public void LogError(string logSource, string message) { Console.WriteLine("  error: " + message); }
            public void LogFatal(string logSource, string message) { Console.WriteLine("  fatal: " + message); }
        }
    }
}
