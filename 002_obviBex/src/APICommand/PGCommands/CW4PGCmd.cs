/*
 * Builds the PG configuration command for a CW4 printer from a CW4ConfigDict. The constructor
 * fills the inherited fields from the configuration. Choice settings go through setKey with the
 * dictionary that matches them. Measurements are parsed as numbers, multiplied by DensityFactor,
 * truncated to int and stored as hex text by Conversion.IntToHex with a width of 1 or 2. The set
 * methods overwrite single fields by the same two routes, and getCommand then joins the fields, in
 * a fixed order, between an ESC A / ESC PG header and an ESC Z trailer.
 */
using DataConversion;

namespace obviBex.APICommand.PGCommands
{
    class CW4PGCmd : PGCommand
    {
        // Class level log4net object
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        //ObviBexer model 
        private ObviBexer printer;
        //Config dictionary set to PGCommand          
        private CW4ConfigDict configDict;
        /// <summary>
        /// Holds the interfacePriority key that setInterfacePriority looks up; getCommand does not
        /// read it.
        /// </summary>
        private string interfacePriority = "";

        /// <summary>
        /// Every double.Parse below throws if its configuration text is not a number, so a bad
        /// LabelHeight or offset value stops construction partway through.
        /// </summary>
        public CW4PGCmd(CW4ConfigDict configDict, ObviBexer printer)
        {
            this.configDict = configDict;
            this.printer = printer;
            this.printMethod = "0";
            // printResolution keeps "0" because no other line in this class assigns it, so
            // getCommand always emits that value in the resolution slot.
            this.printResolution = "0";
            this.printingMode = "0";

            // Each setKey call pairs a configured value with the dictionary for that setting, and
            // the resolved key becomes the field's value.
            this.printMethod = setKey(configDict.PrintMethodDict, configDict.PrintMethod);
            this.printSpeed = setKey(configDict.PrintSpeedDict, configDict.PrintSpeed);
            this.printingMode = setKey(configDict.PrintingModeDict, configDict.PrintingMode);
            this.cutterOperation = setKey(configDict.CutterMotionDict, configDict.CutterMotion);
            this.dispenserOperation = setKey(configDict.DispensingMotionDict, configDict.DispensingMotion);

            this.printDarkness = setKey(configDict.PrintDarknessDict, configDict.PrintDarkness);
            this.darknessLevel = setKey(configDict.PrintDarknessLvldict, configDict.PrintDarknessLvl);
            this.sensorType = setKey(configDict.SensorTypeDict, configDict.SensorType);
            this.zeroSlash = setKey(configDict.ZeroSlashDict, configDict.ZeroSlash);
            this.kanjiCode = setKey(configDict.KanjiCodeDict, configDict.KanjiCode);
            this.initialFeed = setKey(configDict.InitialFeedDict, configDict.InitialFeed);
            this.characterPitch = setKey(configDict.ProportionPitchDict, configDict.ProportionPitch);

            // Example: a LabelHeight of "50" with a DensityFactor of 8 gives 400.0, which is
            // passed to IntToHex as 400 with width 2. The int cast truncates, so 50.9 × 8 = 407.2
            // becomes 407.
            double LabelHeight = double.Parse(configDict.LabelHeight)* configDict.DensityFactor;
            // The constructor stores the scaled value as hex text from Conversion.IntToHex, the
            // same way the setters below do.
            this.labelHeight = Conversion.IntToHex((int)LabelHeight, 2);

            double LabelWidth = double.Parse(configDict.LabelWidth) * configDict.DensityFactor;
            this.labelWidth = Conversion.IntToHex((int)LabelWidth, 2);

            double VerticalStart = double.Parse(configDict.VerticalStart) * configDict.DensityFactor;
            this.verticalStart = Conversion.IntToHex((int)VerticalStart, 2);

            double HorizontalStart = double.Parse(configDict.HorizontalStart) * configDict.DensityFactor;
            this.horizontalStart = Conversion.IntToHex((int)HorizontalStart, 2);

            double LabelPitchOffset = double.Parse(configDict.LabelPitchOffset) * configDict.DensityFactor;
            // Offsets and the gap use width 1, matching the one-byte slots getCommand reserves for
            // them; height, width and start positions use width 2.
            this.pitchOffset = Conversion.IntToHex((int)LabelPitchOffset, 1);

            double TearOffset = double.Parse(configDict.TearOffset) * configDict.DensityFactor;
            this.tearOffset = Conversion.IntToHex((int)TearOffset, 1);

            double CutterOffset = double.Parse(configDict.CutterOffset) * configDict.DensityFactor;
            this.cutterOffset = Conversion.IntToHex((int)CutterOffset, 1);

            double DispenserOffset = double.Parse(configDict.DispenserOffset) * configDict.DensityFactor;
            this.dispenserOffset = Conversion.IntToHex((int)DispenserOffset, 1);

            double LabelGap = double.Parse(configDict.LabelGap) * configDict.DensityFactor;
            this.labelGap = Conversion.IntToHex((int)LabelGap, 1);
            this.buzzer = setKey(configDict.BuzzerSoundDict, configDict.BuzzerSound);           
            // Unlike setOptionStandBy, this keeps the parsed number as plain decimal text, with no
            // DensityFactor scaling or hex conversion, so "5.0" is stored as "5". PowerSaving
            // below is handled the same way.
            string OptionStandBy = "" + double.Parse(configDict.OptionStandBy);
            this.optionStandBy = OptionStandBy;
            string PowerSaving = "" + double.Parse(configDict.PowerSaving);
            this.powerSaving = PowerSaving;
        }

        /// <summary>
        /// Each choice setter takes a configuration value, resolves it through setKey against the
        /// same dictionary the constructor uses, and replaces only that one field.
        /// </summary>
        public void setPrintMethod(string value)
        {
            this.printMethod = setKey(configDict.PrintMethodDict, value);
        }

        public void setPrintSpeed(string value)
        {
            this.printSpeed = setKey(configDict.PrintSpeedDict, value);
        }

        public void setCutterOperation(string value)
        {
            this.cutterOperation = setKey(configDict.CutterMotionDict, value);
        }

        public void setDispenserOperation(string value)
        {
            this.dispenserOperation = setKey(configDict.DispensingMotionDict, value);
        }

        public void setLinerLess(string value)
        {
            this.linerLess = setKey(configDict.LinerLessDict, value);
        }

        public void setPrintDarkness(string value)
        {
            this.printDarkness = setKey(configDict.PrintDarknessDict, value);
        }

        public void setPrintDarknessLvl(string value)
        {
            this.darknessLevel = setKey(configDict.PrintDarknessLvldict, value);
        }

        public void setBackFeed(string value)
        {
            // The following setters assign capitalised members (BackFeed, ZeroSlash, KanjiCode,
            // PrintingMode, PrintMovement), not the lower-case fields that the constructor and
            // getCommand use.
            this.BackFeed = setKey(configDict.BackFeedDict, value);
        }

        public void setZeroSlash(string value)
        {
            this.ZeroSlash = setKey(configDict.ZeroSlashDict, value);
        }

        public void setKanjiCode(string value)
        {
            this.KanjiCode = setKey(configDict.KanjiCodeDict, value);
        }

        public void setMediaType(string value)
        {
            // The media type is looked up in LabelSpecDict rather than in a dictionary named after
            // the setting.
            this.mediaType = setKey(configDict.LabelSpecDict, value);
        }

        public void setInitialFeed(string value)
        {
            this.initialFeed = setKey(configDict.InitialFeedDict, value);
        }

        public void setProportionPitch(string value)
        {
            this.characterPitch = setKey(configDict.ProportionPitchDict, value);
        }

        public void setPrintingMode(string value)
        {
            this.PrintingMode = setKey(configDict.PrintingModeDict, value);
        }

        public void setPrintMovement(string value)
        {
            this.PrintMovement = setKey(configDict.PrintMovementDict, value);
        }

        public void setSensorType(string value)
        {
            this.sensorType = setKey(configDict.SensorTypeDict, value);
        }

        public void setControlCode(string value)
        {
            // The control-code value is stored in compatibleMode.
            this.compatibleMode = setKey(configDict.ControlCodeDict, value);
        }

        /// <summary>
        /// Each measurement setter repeats the constructor's conversion: parse, multiply by
        /// DensityFactor, truncate, then IntToHex with the same width the constructor uses for that
        /// field.
        /// </summary>
        public void setLabelHeight(string value)
        {
            int height = (int)(double.Parse(value) * configDict.DensityFactor);
            this.labelHeight = Conversion.IntToHex(height, 2);
        }

        public void setLabelWidth(string value)
        {
            int width = (int)(double.Parse(value) * configDict.DensityFactor);
            this.labelWidth = Conversion.IntToHex(width, 2);
        }

        public void setVerticalStart(string value)
        {
            int vsTrt = (int)(double.Parse(value) * configDict.DensityFactor);
            this.verticalStart = Conversion.IntToHex(vsTrt, 2);
        }

        public void setHorizontalStart(string value)
        {
            int hStart = (int)(double.Parse(value) * configDict.DensityFactor);
            this.horizontalStart = Conversion.IntToHex(hStart, 2);
        }

        public void setPitchOffset(string value)
        {
            int pOffset = (int)(double.Parse(value) * configDict.DensityFactor);
            this.pitchOffset = Conversion.IntToHex(pOffset, 1);
        }

        public void setTearOffset(string value)
        {
            int tOffset = (int)(double.Parse(value) * configDict.DensityFactor);
            this.tearOffset = Conversion.IntToHex(tOffset, 1);
        }

        public void setCutterOffset(string value)
        {
            int cOffset = (int)(double.Parse(value) * configDict.DensityFactor);
            this.cutterOffset = Conversion.IntToHex(cOffset, 1);
        }

        public void setDispenserOffset(string value)
        {
            int dOffset = (int)(double.Parse(value) * configDict.DensityFactor);
            this.dispenserOffset = Conversion.IntToHex(dOffset, 1);
        }

        public void setLabelGap(string value)
        {
            int lGap = (int)(double.Parse(value) * configDict.DensityFactor);
            // Assigns the capitalised LabelGap member, while the constructor and getCommand use
            // labelGap.
            this.LabelGap = Conversion.IntToHex(lGap, 1);
        }

        public void setBuzzerSound(string value)
        {
            this.buzzer = setKey(configDict.BuzzerSoundDict, value);
        }

        public void setInterfacePriority(string value)
        {
            this.interfacePriority = setKey(configDict.InterfacePriorityDict, value);
        }

        public void setOptionStandBy(string value)
        {
            // Here the value is scaled by DensityFactor and hex-encoded with width 1, so its
            // format differs from the constructor's decimal text for the same setting.
            int oSByy = (int)(double.Parse(value) * configDict.DensityFactor);
            this.OptionStandBy = Conversion.IntToHex(oSByy, 1);
        }

        public void setPowerSaving(string value)
        {
            int uSaving = (int)(double.Parse(value) * configDict.DensityFactor);
            this.PowerSaving = Conversion.IntToHex(uSaving, 1);
        }

        /// <summary>
        /// Slot order and byte counts fix the layout of the command, so inserting or reordering a
        /// line shifts every later field. The model argument is not read.
        /// </summary>
        public string getCommand(string model)
        {
            // ESC A opens the block and ESC PG marks this as a PG control command; each field is
            // then turned into its byte count by getByteValue.
            string description = (char)Command.ESC + Command.A;//PG declaration
            description += (char)Command.ESC + Command.P + Command.G;//Control Command Header   
            description += getByteValue(this.printMethod, 1);
            description += getByteValue(this.printResolution, 1);
            description += getByteValue(this.printSpeed, 1);
            description += getByteValue(this.printingMode, 1);
            description += getByteValue(this.cutterOperation, 1);
            description += getByteValue(this.dispenserOperation, 1);
            // A fixed "0" fills a one-byte slot between dispenser operation and print darkness.
            description += getByteValue("0", 1);                              
            description += getByteValue(this.printDarkness, 1);
            description += getByteValue(this.darknessLevel, 1);
            description += getByteValue(this.sensorType, 1);
            description += getByteValue(this.zeroSlash, 1);
            description += getByteValue(this.kanjiCode, 1);
            // Another fixed "0" fills the slot between the kanji code and the initial feed.
            description += getByteValue("0", 1);
            description += getByteValue(this.InitialFeed, 1);
            description += getByteValue(this.characterPitch, 1);
            // The two-byte fields here match the width-2 IntToHex encoding applied to height,
            // width and both start positions.
            description += getByteValue(this.labelHeight, 2);
            description += getByteValue(this.labelWidth, 2); 
            description += getByteValue(this.verticalStart, 2);
            description += getByteValue(this.horizontalStart, 2);
            description += getByteValue(this.optionStandBy, 1);
            description += getByteValue(this.powerSaving, 1);
            description += getByteValue(this.pitchOffset, 1);
            description += getByteValue(this.tearOffset, 1);
            description += getByteValue(this.cutterOffset, 1);
            description += getByteValue(this.dispenserOffset, 1);
            description += getByteValue(this.buzzer, 1);
            description += getByteValue(this.labelGap, 1);
            // ESC Z closes the command block, ending the sequence that ESC A opened.
            description += (char)Command.ESC + Command.Z;            
            // The logged text holds the raw escape characters and field bytes exactly as they are
            // returned.
            log.Debug("PG command sent for CW4 : " + description);
            return description;
        }
    }
}
