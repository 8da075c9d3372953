/*
 * Builds the escape-framed PG setup command for a printer from a GYConfigDict. The constructor and
 * the set methods turn each option into a field: choice options go through setKey with their
 * matching dictionary, and sizes become dot counts (value × DensityFactor). The fields belong to
 * the PGCommand base. getCommand reads them in a fixed order, so a setter called at any time
 * before it changes the next command built.
 */
using DataConversion;
using System.Reflection;
using System.Windows.Forms;
using obviBex.Resources.MultiLanguage;
using System.Diagnostics;
namespace obviBex.APICommand.PGCommands
{
    /// <summary>
    /// Holds one printer setup state; callers change single options through the set methods and
    /// call getCommand to get the text to send.
    /// </summary>
    class GYPGCmd: PGCommand
    {
        /// <summary>
        /// Used only by getCommand to record the finished command at debug level.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private ObviBexer printer = null;
        /// <summary>
        /// Supplies the option dictionaries and DensityFactor to every setter, including those
        /// called after construction, so it must stay non-null for the object's lifetime.
        /// </summary>
        private GYConfigDict configDict = null;
        public GYPGCmd(GYConfigDict configDict, ObviBexer printer)
        {
            this.configDict=configDict;
            this.printer=printer;
            // Each option starts from the value held in configDict. It is paired with its own
            // dictionary in setKey, and the matching set method below repeats the same pairing.
            printMethod= setKey(configDict.PrintMethodDict,configDict.PrintMethod);
            printSpeed=setKey(configDict.PrintSpeedDict,configDict.PrintSpeed);
            printingMode=setKey(configDict.PrintingModeDict,configDict.PrintingMode);            
            cutterOperation=setKey(configDict.CutterMotionDict,configDict.CutterMotion);
            dispenserOperation=setKey(configDict.DispensingMotionDict,configDict.DispensingMotion);
            linerLess=setKey(configDict.LinerLessDict,configDict.Linerless);
            printDarkness=setKey(configDict.PrintDarknessDict,configDict.PrintDarkness);
            darknessLevel=setKey(configDict.PrintDarknessLvldict,configDict.PrintDarknessLvl);           
            sensorType=setKey(configDict.SensorTypeDict,configDict.SensorType);
            zeroSlash=setKey(configDict.ZeroSlashDict,configDict.ZeroSlash);
            kanjiCode=setKey(configDict.KanjiCodeDict,configDict.KanjiCode);           
            initialFeed=setKey(configDict.InitialFeedDict,configDict.InitialFeed);
            characterPitch=setKey(configDict.ProportionPitchDict,configDict.ProportionPitch);

            // Sizes are turned into dots by multiplying with DensityFactor. The label sizes go
            // through the setters below, so they are stored as hex for getByteValue.
            setLabelHeight(configDict.LabelHeight);
            setLabelWidth(configDict.LabelWidth);
            setVerticalStart(configDict.VerticalStart);
            setHorizontalStart(configDict.HorizontalStart);
            pitchOffset = "" + (double.Parse(configDict.HorizontalStart) * configDict.DensityFactor); ;
            tearOffset = "" + (double.Parse(configDict.HorizontalStart) * configDict.DensityFactor); ;

 
            // The buzzer setting is applied last here and is also the last data field in
            // getCommand.
            buzzer=setKey(configDict.BuzzerSoundDict,configDict.BuzzerSound);
            


        }
       
        /// <summary>
        /// Each set method overrides one option after construction. The new value is used by the
        /// next getCommand call; nothing is sent from here.
        /// </summary>
        public void setPrintMethod(string value)
        {
            printMethod = setKey(configDict.PrintMethodDict, value);
        }
        public void setPrintSpeed(string value)
        {
            printSpeed = setKey(configDict.PrintSpeedDict, value);
        }

        public void setPrintingMode(string value)
        {
            printingMode = setKey(configDict.PrintingModeDict, value);
        }

         
        public void setCutterOperation(string value)
        {
            cutterOperation = setKey(configDict.CutterMotionDict, value);
        }
        public void setDispenserOperation(string value)
        {
            dispenserOperation = setKey(configDict.DispensingMotionDict, value);
        }
        public void setLinerLess(string value)
        {
            linerLess = setKey(configDict.LinerLessDict, value);
        }
        public void setPrintDarkness(string value)
        {
            printDarkness = setKey(configDict.PrintDarknessDict, value);
        }
        public void setPrintDarknessLvl(string value)
        {
            darknessLevel = setKey(configDict.PrintDarknessLvldict, value);
        }
 
        public void setZeroSlash(string value)
        {
            ZeroSlash = setKey(configDict.ZeroSlashDict, value);
        }
        public void setKanjiCode(string value)
        {
            KanjiCode = setKey(configDict.KanjiCodeDict, value);
        }

        public void setInitialFeed(string value)
        {
            initialFeed = setKey(configDict.InitialFeedDict, value);
        }   
        public void setProportionPitch(string value)
        {
            characterPitch = setKey(configDict.ProportionPitchDict, value);
        }
        public void setPrintMovement(string value)
        {
            PrintMovement = setKey(configDict.PrintMovementDict, value);
        }
        public void setSensorType(string value)
        {
            sensorType = setKey(configDict.SensorTypeDict, value);
        }
        /// <summary>
        /// Converts a size to dots and stores it in the IntToHex form with width 2. For example,
        /// "12.7" with DensityFactor 8 gives 101.6, which the cast truncates to 101 before
        /// IntToHex(101, 2). double.Parse uses the current culture and throws on null or
        /// non-numeric text.
        /// </summary>
        public void setLabelHeight(string value)
        {
            int tdot = (int)((double.Parse(value) * configDict.DensityFactor));
            labelHeight = Conversion.IntToHex(tdot, 2);
        }
        public void setLabelWidth(string value)
        {
            int tdot = (int)((double.Parse(value) * configDict.DensityFactor));
            labelWidth = Conversion.IntToHex(tdot, 2);
        }
        public void setVerticalStart(string value)
        {
            int tdot = (int)((double.Parse(value) * configDict.DensityFactor));
            verticalStart = Conversion.IntToHex(tdot, 2);
        }
        public void setHorizontalStart(string value)
        {
            int tdot = (int)((double.Parse(value) * configDict.DensityFactor));
            horizontalStart = Conversion.IntToHex(tdot, 2);
        }
        /// <summary>
        /// The offset setters use the same dot conversion and truncation as setLabelHeight.
        /// </summary>
        public void setPitchOffset(string value)
        {
            int tdot = (int)((double.Parse(value) * configDict.DensityFactor));
            pitchOffset = Conversion.IntToHex(tdot, 2);
        }
        public void setTearOffset(string value)
        {
            int tdot = (int)((double.Parse(value) * configDict.DensityFactor));
            tearOffset = Conversion.IntToHex(tdot, 2);
        }
        public void setBuzzerSound(string value)
        {
            buzzer = setKey(configDict.BuzzerSoundDict, value);
        }
        
        
        /// <summary>
        /// ESC A opens the frame, ESC PG names the command, the fields follow in a fixed positional
        /// order, and ESC Z closes it. getByteValue gets width 1 for option codes and 2 for the
        /// dot-valued sizes. Adding, removing or reordering any append shifts every later field.
        /// </summary>
        public string getCommand()
        {
            string temp = "" + (char)0x1B + "A";
            temp += "" + (char)0x1B + "PG";
            temp += getByteValue(printMethod, 1);
            // Literal "0" entries fill fixed slots, so the positions of the named fields around
            // them stay where getCommand puts them.
            temp += getByteValue("0", 1);
            temp += getByteValue(printSpeed, 1);
            temp += getByteValue(printingMode, 1);
            temp += getByteValue(cutterOperation, 1);
            temp += getByteValue(dispenserOperation, 1);
            temp += getByteValue(printDarkness, 1);
            temp += getByteValue(darknessLevel, 1);
            temp += getByteValue(sensorType, 1);
            temp += getByteValue(zeroSlash, 1);
            temp += getByteValue(kanjiCode, 1);
            temp += getByteValue("0", 1);
            temp += getByteValue("0", 1);
            temp += getByteValue(characterPitch, 1);                        
            // Six two-width fields follow in this order: height, width, vertical start, horizontal
            // start, pitch offset and tear offset.
            temp += getByteValue(labelHeight, 2);
            temp += getByteValue(labelWidth, 2);
            temp += getByteValue(verticalStart, 2);
            temp += getByteValue(horizontalStart, 2);
            temp += getByteValue(pitchOffset, 2);
            temp += getByteValue(tearOffset, 2);
            // Three more fixed "0" slots sit between the tear offset and the buzzer.
            temp += getByteValue("0", 1);
            temp += getByteValue("0", 1);
            temp += getByteValue("0", 1);
            temp += getByteValue(buzzer, 1);            
            temp += "" + (char)0x1B + "Z";  
            // The logged text includes the raw ESC control characters.
            log.Debug("PG command sent for GT : " + temp);
            return temp;
        }
    }
}
