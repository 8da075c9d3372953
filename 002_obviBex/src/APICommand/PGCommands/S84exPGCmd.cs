/*
 * Builds a printer setup command string from the values and lookup dictionaries held in an
 * S84exConfigDict. The constructor passes each configured choice and its matching dictionary to
 * setKey, and converts the four label size values from decimal text into hex text scaled by
 * DensityFactor. The public setters let callers replace single values afterward using the same
 * conversions. getCommand then reads the stored fields in a fixed order, fills the reserved slots
 * with "0", and wraps the result in an ESC A and ESC PG prefix and an ESC Z terminator.
 */
using System;
using log4net;

namespace obviBex.APICommand.PGCommands
{
    class S84exPGCmd : PGCommand
    {
        private ObviBexer printer;
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Holds the configured values, the lookup dictionaries passed to setKey, and the
        /// DensityFactor used for sizes. Every setter reads it, so it must be assigned before any
        /// setter runs.
        /// </summary>
        private S84exConfigDict configDict;

        public S84exPGCmd(S84exConfigDict configDict, ObviBexer printer)
        {
            // Assigned before the setKey calls and the size setters because all of them read
            // configDict, and they would fail on a null field if this came later.
            this.configDict = configDict;
            this.printer = printer;

            // The constructor fills only these fields from configDict; cutter operation,
            // liner-less and print movement are not set here and change only through their
            // setters.
            this.printMethod = setKey(configDict.PrintMethodDict, configDict.PrintMethod);
            this.printSpeed = setKey(configDict.PrintSpeedDict, configDict.PrintSpeed);
            this.printingMode = setKey(configDict.PrintingModeDict, configDict.PrintingMode);
            this.dispenserOperation = setKey(configDict.DispensingMotionDict, configDict.DispensingMotion);
            this.printDarkness = setKey(configDict.PrintDarknessDict, configDict.PrintDarkness);
            this.darknessLevel = setKey(configDict.PrintDarknessLvldict, configDict.PrintDarknessLvl);
            this.sensorType = setKey(configDict.SensorTypeDict, configDict.SensorType);
            this.zeroSlash = setKey(configDict.ZeroSlashDict, configDict.ZeroSlash);
            this.kanjiCode = setKey(configDict.KanjiCodeDict, configDict.KanjiCode);
            this.initialFeed = setKey(configDict.InitialFeedDict, configDict.InitialFeed);
            this.characterPitch = setKey(configDict.ProportionPitchDict, configDict.ProportionPitch);

            // The sizes go through the setters below, so 50 at a DensityFactor of 8 is stored
            // as the hex text "0190".
            setLabelHeight(configDict.LabelHeight);
            setLabelWidth(configDict.LabelWidth);
            setVerticalStart(configDict.VerticalStart);
            setHorizontalStart(configDict.HorizontalStart);

            this.buzzer = setKey(configDict.BuzzerSoundDict, configDict.BuzzerSound);
            this.powerSaving = configDict.PowerSaving;
        }

        public void setPrintMethod(string value)
        {
            this.printMethod = setKey(configDict.PrintMethodDict, value);
        }

        public void setPrintSpeed(string value)
        {
            this.printSpeed = setKey(configDict.PrintSpeedDict, value);
        }

        public void setPrintingMode(string value)
        {
            this.printingMode = setKey(configDict.PrintingModeDict, value);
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
            this.initialFeed = setKey(configDict.InitialFeedDict, value);
        }

        public void setProportionPitch(string value)
        {
            this.characterPitch = setKey(configDict.ProportionPitchDict, value);
        }

        public void setPrintMovement(string value)
        {
            this.PrintMovement = setKey(configDict.PrintMovementDict, value);
        }

        public void setSensorType(string value)
        {
            this.sensorType = setKey(configDict.SensorTypeDict, value);
        }

        public void setLabelHeight(string value)
        {
            // The int cast truncates toward zero, so 12.7 at a DensityFactor of 8 gives 101.6,
            // which is stored as 101 (hex "0065" at width 2). double.Parse throws on null or
            // non-numeric text and reads the decimal separator by the current culture.
            int v = (int)(double.Parse(value) * configDict.DensityFactor);
            this.labelHeight = DataConversion.Conversion.IntToHex(v, 2); 
        }

        public void setLabelWidth(string value)
        {
            // Uses the same scaling and truncation as the label height, at the same two-byte
            // width.
            int v = (int)(double.Parse(value) * configDict.DensityFactor);
            this.labelWidth = DataConversion.Conversion.IntToHex(v, 2); 
        }

        public void setVerticalStart(string value)
        {
            // Converted like the label sizes, so the start offset is in the same scaled units as
            // the height and width.
            int v = (int)(double.Parse(value) * configDict.DensityFactor);
            this.verticalStart = DataConversion.Conversion.IntToHex(v, 2); 
        }

        public void setHorizontalStart(string value)
        {
            // Converted the same way as the vertical start.
            int v = (int)(double.Parse(value) * configDict.DensityFactor);
            this.horizontalStart = DataConversion.Conversion.IntToHex(v, 2); 
        }

        public void setBuzzerSound(string value)
        {
            this.buzzer = setKey(configDict.BuzzerSoundDict, value);
        }

        public void setPowerSaving(string value)
        {
            // Unlike the sizes, this value is not scaled by DensityFactor; "3.9" is truncated to 3
            // and encoded at width 1.
            int v = (int)double.Parse(value);
            this.PowerSaving = DataConversion.Conversion.IntToHex(v, 1); 
        }

        public string getCommand()
        {
            // Fields are appended in a fixed sequence, and each field's meaning comes from its
            // position in the string. Inserting, removing or reordering any line shifts every
            // field after it.
            string encoded = Convert.ToChar(0x1B) +"A";

            encoded = encoded + Convert.ToChar(0x1B) + "PG";
            encoded = encoded + getByteValue(printMethod, 1);
            encoded = encoded + getByteValue("0", 1);//Printer Reset [Reserved]
            encoded = encoded + getByteValue(printSpeed, 1);
            encoded = encoded + getByteValue(printingMode, 1);
            encoded = encoded + getByteValue("0", 1);//Cutter Motion [Reserved]
            encoded = encoded + getByteValue(dispenserOperation, 1);
            encoded = encoded + getByteValue("0", 1);//[Reserved]
            encoded = encoded + getByteValue(printDarkness, 1);
            encoded = encoded + getByteValue(darknessLevel, 1);
            encoded = encoded + getByteValue(sensorType, 1);
            encoded = encoded + getByteValue(zeroSlash, 1);
            encoded = encoded + getByteValue(kanjiCode, 1);
            encoded = encoded + getByteValue("0", 1);//[Reserved]
            encoded = encoded + getByteValue(initialFeed, 1);
            encoded = encoded + getByteValue(characterPitch, 1);
            // The four size fields use width 2, which matches the two-byte hex text their setters
            // produce; all other fields use width 1.
            encoded = encoded + getByteValue(labelHeight, 2);
            encoded = encoded + getByteValue(labelWidth, 2);
            encoded = encoded + getByteValue(verticalStart, 2);
            encoded = encoded + getByteValue(horizontalStart, 2);
            encoded = encoded + getByteValue("0", 1);//[Reserved]
            encoded = encoded + getByteValue(powerSaving, 1);
            encoded = encoded + getByteValue("0", 1);//[Reserved]
            encoded = encoded + getByteValue("0", 1);//[Reserved]
            encoded = encoded + getByteValue("0", 1);//[Reserved]
            encoded = encoded + getByteValue("0", 1);//[Reserved]
            encoded = encoded + getByteValue(buzzer, 1);

            // ESC Z ends the command that the leading ESC A opened.
            encoded = encoded + Convert.ToChar(0x1B) + "Z";

            // The logged text includes the raw escape characters, so the ESC bytes appear in the
            // log unescaped.
            log.Debug("PG command sent for GT : " + encoded);          

            return encoded;

        }

    }
}
