namespace ZenbeFen.SetupTooling.Interfaces
{
    /// <summary>
    /// Struct for consolidated display of progress information for both the overall progress and the individual step progress
    /// </summary>
    public struct Progress
    {
        /// <summary>
        /// Text of the progress message
        /// </summary>
        public string Text;

        /// <summary>
        /// Progress value (percent) between 0% and 100%, value = 101 indicates ‘unknown percentage’
        /// </summary>
        public ushort Value;

        /// <summary>
        /// Simple progress struct with value and constructor
        /// </summary>
        /// <param name="text">Text of the progress message</param>
        /// <param name="value">Progress value (percent) between 0% and 100%, value = 101 indicates ‘unknown percentage’</param>
        public Progress(string text, ushort value)
        {
            // Progress is a struct, so each assignment copies it: changing OverallProgress or
            // StepProgress on an event args object after reading it elsewhere does not affect
            // copies already taken. A default Progress has null text and value 0, which reads as
            // 0% rather than the 101 "unknown" marker.
            this.Text = text;
            // Value is a ushort, so negative percentages cannot be stored, but nothing limits the
            // upper end; a consumer that draws a bar must treat 101 as unknown and should not
            // assume other values stay within 0 to 100.
            this.Value = value;
        }
    }

    /// <summary>
    /// EventArgs wrapper class passing progress information 
    /// </summary>
    public class ProgressEventArgs : System.EventArgs
    {
        /// <summary>
        /// Progress information for the overall progress of the repair, verify or installation setup step
        /// </summary>
        public Progress OverallProgress;

        /// <summary>
        /// Progress information for the individual current step progress
        /// </summary>
        public Progress StepProgress;

        /// <summary>
        /// Wrapper class for consolidated display of progress information
        /// </summary>
        /// <param name="overallProgressText">Text of the progress for the overall progress of the repair, verify or installation setup step</param>
        /// <param name="overallProgressValue">Value (percent) of the progress for the overall progress of the repair, verify or installation setup step</param>
        /// <param name="stepProgressText">Text of the progress for the individual current step progress</param>
        /// <param name="stepProgressValue">Value (percent) of the progress for the individual current step progress</param>
        public ProgressEventArgs(string overallProgressText, ushort overallProgressValue, string stepProgressText, ushort stepProgressValue)
        {
            // The constructor keeps no check on the values: nothing here rejects a value above 100
            // or other than 101, so any ushort passes through unchanged, and null text stays null.
            // Both parts are built the same way, so a caller that has no step-level detail still
            // has to supply a step text and value.
            this.OverallProgress = new Progress(overallProgressText, overallProgressValue);
            // OverallProgress and StepProgress are public fields rather than properties, so
            // handlers can overwrite them; with the notification delegate taking an XML string
            // instead of this type, these values reach a caller only after being written into that
            // XML form, whose element names differ from the field names here.
            this.StepProgress = new Progress(stepProgressText, stepProgressValue);
        }
    }

    /// <summary>
    /// Delegate to pass notifications including progress information
    /// </summary>
    /// <param name="xmlNotification">Notification, e.g. progress notification, Example: ProgressEventArgs
    /// Example:
    /// <value>
    /// <![CDATA[<?xml version="1.0"?>
    /// <ProgressEventArgsWrapper>
    ///   <OverallProgress>
    ///     <Progress>
    ///       <Value>100</Value>
    ///       <Text>Overall progress...</Text>
    ///     </Progress>
    ///   </OverallProgress>
    ///   <StepProgress>
    ///     <Progress>
    ///       <Value>100</Value>
    ///       <Text>Setup step Verify/Repair progress description</Text>
    ///     </Progress>
    ///   </StepProgress>
    /// </ProgressEventArgsWrapper>]]>
    /// </value>
    /// </param>
    public delegate void DelegateCallbackNotification(string xmlNotification);

    /// <summary>
    /// Class to control setup execution implementing interface.
    /// </summary>
    public interface ISetupContainer
    {
        // Note: These calles are mostly defined as string-based (XML) to support Late-Binding and cross-Domain calls in .NET

        /// <summary>
        /// Initialize Setup
        /// </summary>
        /// <param name="logging">Interface to logging</param>
        /// <param name="pathOfSourceSetupContainer">Path of the data stream, Windows Authentication domain account needs to have read rights to this folder or share</param>
        /// <returns>True if succeeded</returns>
        bool Initialize(ISetupLogging logging, string pathOfTargetSetupContainer, string pathOfSourceSetupContainer, int lcid, out string xmlSetupStatus);
        /// <summary>
        /// Get Setup Properties
        /// </summary>
        /// <param name="xmlSetupProperties">XML property list Example: DictionaryEntryListWrapper
        /// Example:
        /// <value> 
        /// <![CDATA[<?xml version="1.0"?>
        /// <DictionaryEntryListWrapper>
        ///   <DictionaryEntry>
        ///       <Key>Property Name 1</Key>
        ///       <Value>Property Value 1</Value>
        ///   </DictionaryEntry>        
        ///   <DictionaryEntry>
        ///       <Key>Property Name x</Key>
        ///       <Value>Property Value x</Value>
        ///   </DictionaryEntry>        
        /// </DictionaryEntryListWrapper>]]>
        /// </value>
        /// </param>
        bool GetSetupProperties(out string xmlSetupProperties, out string xmlSetupStatus);
        /// <summary>
        /// Update setup properties
        /// </summary>
        /// <param name="xmlSetupProperties">XML property list
        /// Example:
        /// <value> 
        /// <![CDATA[<?xml version="1.0"?>
        /// <DictionaryEntryListWrapper>
        ///   <DictionaryEntry>
        ///       <Key>Property Name 1</Key>
        ///       <Value>Property Value 1</Value>
        ///   </DictionaryEntry>        
        ///   <DictionaryEntry>
        ///       <Key>Property Name x</Key>
        ///       <Value>Property Value x</Value>
        ///   </DictionaryEntry>        
        /// </DictionaryEntryListWrapper>]]>
        /// </value>
        /// </param>
        bool SetSetupProperties(string xmlSetupProperties, out string xmlSetupStatus);

        /// <summary>
        /// Get list of setup features
        /// </summary>
        /// <param name="xmlFeatureList">XML feature list
        /// Example:
        /// <value> 
        /// <![CDATA[<?xml version="1.0"?>
        /// <DictionaryEntryListWrapper>
        ///   <DictionaryEntry>
        ///       <Key>Feature Name 1</Key>
        ///       <Value>Seleceted = 1, Disabled = 0</Value>
        ///   </DictionaryEntry>        
        ///   <DictionaryEntry>
        ///       <Key>Feature Name x</Key>
        ///       <Value>Seleceted = 1, Disabled = 0</Value>
        ///   </DictionaryEntry>        
        /// </DictionaryEntryListWrapper>]]>
        /// </value>
        /// </param>
        bool GetFeatureList(out string xmlFeatureList, out string xmlSetupStatus);
        /// <summary>
        /// Set list of setup features (disable features that should not be installed and disable feature selection)
        /// </summary>
        /// <param name="xmlFeatureList">XML feature list
        /// Example:
        /// <value> 
        /// <![CDATA[<?xml version="1.0"?>
        /// <DictionaryEntryListWrapper>
        ///   <DictionaryEntry>
        ///       <Key>Feature Name 1</Key>
        ///       <Value>Seleceted = 1, Disabled = 0</Value>
        ///   </DictionaryEntry>        
        ///   <DictionaryEntry>
        ///       <Key>Feature Name x</Key>
        ///       <Value>Seleceted = 1, Disabled = 0</Value>
        ///   </DictionaryEntry>        
        /// </DictionaryEntryListWrapper>]]>
        /// </value>
        /// </param>
        bool SetFeatureList(string xmlFeatureList, out string xmlSetupStatus);

        /// <summary>
        /// Install the configured software
        /// </summary>
        bool Install(DelegateCallbackNotification callbackNotification, out string xmlSetupStatus);
        /// <summary>
        /// Verify the installed setup features
        /// </summary>
        bool Verify(DelegateCallbackNotification callbackNotification, out string xmlSetupStatus);
        /// <summary>
        /// Repair the installed setup features
        /// </summary>
        bool Repair(DelegateCallbackNotification callbackNotification, out string xmlSetupStatus);
        /// <summary>
        /// Notify setup container to cancel
        /// </summary>
        void NotifyCancel();

        // Close container
        /// <summary>
        /// Close setup
        /// </summary>
        void Close();
    }
}
