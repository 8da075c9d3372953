/*
 * Builds the settings command string for the HR2 printer. The constructor reads every setting from
 * an HR2ConfigDict. Option values are turned into stored codes by setKey with the matching
 * dictionary, while sizes and offsets are scaled and converted to hex. The public setters change
 * single settings afterwards using the same dictionary and scaling rules. getCommand then joins
 * the stored values, fixed filler values and escape framing into one string, logs it and returns
 * it.
 */
namespace obviBex.APICommand.PGCommands
{
    internal class HR2PGCmd : PGCommand
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private ObviBexer printer;
        private HR2ConfigDict configDict;

        public HR2PGCmd(HR2ConfigDict configDict, ObviBexer printer)
        {
            // configDict has to be assigned before the setKey and setter calls below, because they
            // read their lookup dictionaries and DensityFactor from it.
            this.configDict = configDict;
            this.printer = printer;
            // Each option is passed through its own dictionary, and the stored value is whatever
            // setKey returns rather than the raw configuration text, so getCommand sees the mapped
            // form.
            printMethod = setKey(configDict.PrintMethodDict, configDict.PrintMethod);
            printSpeed = setKey(configDict.PrintSpeedDict, configDict.PrintSpeed);
            printingMode = setKey(configDict.PrintingModeDict, configDict.PrintingMode);
            cutterOperation = setKey(configDict.CutterMotionDict, configDict.CutterMotion);
            dispenserOperation = setKey(configDict.DispensingMotionDict, configDict.DispensingMotion);
            linerLess = setKey(configDict.LinerLessDict, configDict.Linerless);
            printDarkness = setKey(configDict.PrintDarknessDict, configDict.PrintDarkness);
            darknessLevel = setKey(configDict.PrintDarknessLvldict, configDict.PrintDarknessLvl);
            sensorType = setKey(configDict.SensorTypeDict, configDict.SensorType);
            zeroSlash = setKey(configDict.ZeroSlashDict, configDict.ZeroSlash);
            kanjiCode = setKey(configDict.KanjiCodeDict, configDict.KanjiCode);
            initialFeed = setKey(configDict.InitialFeedDict, configDict.InitialFeed);
            characterPitch = setKey(configDict.ProportionPitchDict, configDict.ProportionPitch);
            // The size and offset values go through the setters below, which scale them by
            // DensityFactor and store them as hex. double.Parse throws on text that is not
            // numeric and follows the current culture's decimal separator.
            setLabelHeight(configDict.LabelHeight);
            setLabelWidth(configDict.LabelWidth);
            setVerticalStart(configDict.VerticalStart);
            setHorizontalStart(configDict.HorizontalStart);
            // The buzzer setting is stored like the other options even though it ends up in the
            // last position of the command.
            buzzer = setKey(configDict.BuzzerSoundDict, configDict.BuzzerSound);
        }

        /* Setter Methods */
        public void setPrintMethod(string value)
        {
            // Every option setter repeats the constructor's lookup, so a value set later is mapped
            // by the same dictionary as the initial one.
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
            this.ZeroSlash = setKey(configDict.ZeroSlashDict, value);
        }

        public void setKanjiCode(string value)
        {
            this.KanjiCode = setKey(configDict.KanjiCodeDict, value);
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
            this.PrintMovement = setKey(configDict.PrintMovementDict, value);
        }

        public void setSensorType(string value)
        {
            sensorType = setKey(configDict.SensorTypeDict, value);
        }

        public void setLabelHeight(string value)
        {
            // The cast truncates toward zero. For example, a value of "12.7" with a DensityFactor
            // of 8 gives 101.6, which becomes 101 before hex conversion. A negative input gives a
            // negative number that is passed on unchanged.
            int num = (int)(double.Parse(value) * configDict.DensityFactor);
            labelHeight = DataConversion.Conversion.IntToHex(num, 2);
        }

        public void setLabelWidth(string value)
        {
            // This uses the same scaling, truncation and two-unit hex width as setLabelHeight.
            int num = (int)(double.Parse(value) * configDict.DensityFactor);
            labelWidth = DataConversion.Conversion.IntToHex(num, 2);
        }

        public void setVerticalStart(string value)
        {
            // The vertical start offset is scaled the same way as the label size, so it is in the
            // same units as the height and width.
            int num = (int)(double.Parse(value) * configDict.DensityFactor);
            verticalStart = DataConversion.Conversion.IntToHex(num, 2);
        }

        public void setHorizontalStart(string value)
        {
            // The horizontal start offset follows the same rule as the vertical one.
            int num = (int)(double.Parse(value) * configDict.DensityFactor);
            horizontalStart = DataConversion.Conversion.IntToHex(num, 2);
        }

        public void setBuzzerSound(string value)
        {
            buzzer = setKey(configDict.BuzzerSoundDict, value);
        }
        /* Getter Methods */

        public string getCommand()
        {
            string bufline = "";
            // The command opens with ESC A and ESC PG and is closed by ESC Z after the last field.
            bufline += (char)27 + "A";
            bufline += (char)27 + "PG";
            // The appends run in a fixed order, and that order is the layout of the command.
            // Moving, adding or removing one shifts every later field. Literal "0" entries fill
            // their positions with a constant.
            bufline += getByteValue(printMethod, 1);
            bufline += getByteValue("0", 1);
            bufline += getByteValue(printSpeed, 1);
            bufline += getByteValue(printingMode, 1);
            bufline += getByteValue("0", 1);
            bufline += getByteValue(dispenserOperation, 1);
            bufline += getByteValue("0", 1);
            bufline += getByteValue(printDarkness, 1);
            bufline += getByteValue(darknessLevel, 1);
            bufline += getByteValue(sensorType, 1);
            bufline += getByteValue(zeroSlash, 1);
            bufline += getByteValue(kanjiCode, 1);
            bufline += getByteValue("0", 1);
            bufline += getByteValue(initialFeed, 1);
            bufline += getByteValue(characterPitch, 1);
            // The four size and offset fields use width 2, matching the width passed to IntToHex
            // in their setters. Every other field uses width 1.
            bufline += getByteValue(labelHeight, 2);
            bufline += getByteValue(labelWidth, 2);
            bufline += getByteValue(verticalStart, 2);
            bufline += getByteValue(horizontalStart, 2);
            // This position always carries the constant "10". It is followed by five constant
            // zeros before the buzzer value.
            bufline += getByteValue("10", 1);
            bufline += getByteValue("0", 1);
            bufline += getByteValue("0", 1);
            bufline += getByteValue("0", 1);
            bufline += getByteValue("0", 1);
            bufline += getByteValue("0", 1);
            bufline += getByteValue(buzzer, 1);
            bufline += (char)27 + "Z";
            // The logged text contains the raw escape characters as well as the field values.
            log.Debug("PG command sent for HR2 : " + bufline);
            return bufline;
        }
    }
}
