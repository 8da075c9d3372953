/*
 * Turns the settings a configuration window shows back into a printer command, choosing the path
 * by the runtime type of the ConfigDict. ChoiceFields and LabelFields give each model's field
 * names, and Table and Current give the code table and the reported value a window needs to show
 * each field. Build reads those same names from values. Inside Build the model classes are tried
 * in turn: CW4, GY, HR2 and S84EX go through their command objects, CL4NX or a missing reply
 * yields null, and any other model is handled by patching the stored reply bytes through
 * S84_LAYOUT.
 */
using System;
using System.Collections.Generic;
using System.Text;
using obviBex.APICommand.PGCommands;

namespace obviBex
{
    /// <summary>
    /// Builds the PG command that sets a printer's configuration from what ConfigurationInfo and
    /// LabelInfo show. values maps a ConfigDict property name ("PrintSpeed", "LabelHeight" ...) to
    /// the text chosen; settings not in values keep what the printer reported.
    /// CW4, GY412, HR2, S84EX and S86EX go through their PG command classes. Every other PG
    /// model (S84 layout) gets its configuration reply sent back as ESC A ESC P G body ESC Z with
    /// the chosen fields replaced.
    /// </summary>
    static class PGConfigWriter
    {
        // S84 reply layout: field -> offset after STX and width in bytes.
        private static readonly Dictionary<string, int[]> S84_LAYOUT = new Dictionary<string, int[]>
        {
            { "PrintMethod", new[] { 1, 1 } }, { "PrintSpeed", new[] { 3, 1 } },
            { "PrintingMode", new[] { 4, 1 } }, { "CutterMotion", new[] { 5, 1 } },
            { "DispensingMotion", new[] { 6, 1 } }, { "Linerless", new[] { 7, 1 } },
            { "PrintDarkness", new[] { 8, 1 } }, { "PrintDarknessLvl", new[] { 9, 1 } },
            { "SensorType", new[] { 10, 1 } }, { "ZeroSlash", new[] { 11, 1 } },
            { "KanjiCode", new[] { 12, 1 } }, { "InitialFeed", new[] { 14, 1 } },
            { "ProportionPitch", new[] { 15, 1 } }, { "LabelHeight", new[] { 16, 2 } },
            { "LabelWidth", new[] { 18, 2 } }, { "VerticalStart", new[] { 20, 2 } },
            { "HorizontalStart", new[] { 22, 2 } }, { "LabelGap", new[] { 29, 1 } },
            { "BuzzerSound", new[] { 30, 1 } }
        };

        /// <summary>
        /// HR2 and S84EX share this array in LabelFields, which returns the array itself rather
        /// than a copy, so a caller that writes into the result changes it for every later call.
        /// </summary>
        private static readonly string[] SIZES = { "LabelHeight", "LabelWidth", "VerticalStart", "HorizontalStart" };

        /// <summary>
        /// The names of the choice settings the model's command carries, in display order.
        /// </summary>
        public static string[] ChoiceFields(ConfigDict d)
        {
            // Compared with the full list at the end, CW4 leaves out Linerless, matching the
            // setters its branch in Build calls.
            if (d is CW4ConfigDict)
                return new[] { "PrintMethod", "PrintSpeed", "PrintingMode", "CutterMotion", "DispensingMotion", "PrintDarkness", "PrintDarknessLvl", "SensorType", "ZeroSlash", "KanjiCode", "InitialFeed", "ProportionPitch", "BuzzerSound" };
            // GY leaves out Linerless and InitialFeed, the two settings its Build branch never
            // sets.
            if (d is GYConfigDict)
                return new[] { "PrintMethod", "PrintSpeed", "PrintingMode", "CutterMotion", "DispensingMotion", "PrintDarkness", "PrintDarknessLvl", "SensorType", "ZeroSlash", "KanjiCode", "ProportionPitch", "BuzzerSound" };
            // HR2 and S84EX carry no cutter motion or Linerless setting, and their Build branches
            // call no setter for them.
            if (d is HR2ConfigDict || d is S84exConfigDict)
                return new[] { "PrintMethod", "PrintSpeed", "PrintingMode", "DispensingMotion", "PrintDarkness", "PrintDarknessLvl", "SensorType", "ZeroSlash", "KanjiCode", "InitialFeed", "ProportionPitch", "BuzzerSound" };
            // All fourteen choice fields; each one has a slot in S84_LAYOUT, so a choice made in a
            // window can be patched into the reply.
            return new[] { "PrintMethod", "PrintSpeed", "PrintingMode", "CutterMotion", "DispensingMotion", "Linerless", "PrintDarkness", "PrintDarknessLvl", "SensorType", "ZeroSlash", "KanjiCode", "InitialFeed", "ProportionPitch", "BuzzerSound" };
        }

        /// <summary>
        /// The label settings the model's command carries (sizes in the units LabelInfo shows).
        /// </summary>
        public static string[] LabelFields(ConfigDict d)
        {
            // The five names after the sizes go to the CW4 setters for pitch, tear, cutter and
            // dispenser offsets and for the label gap.
            if (d is CW4ConfigDict)
                return new[] { "LabelHeight", "LabelWidth", "VerticalStart", "HorizontalStart", "LabelPitchOffset", "TearOffset", "CutterOffset", "DispenserOffset", "LabelGap" };
            if (d is GYConfigDict)
                return new[] { "LabelHeight", "LabelWidth", "VerticalStart", "HorizontalStart", "LabelPitchOffset", "TearOffset" };
            if (d is HR2ConfigDict || d is S84exConfigDict)
                return SIZES;
            // The four sizes plus LabelGap, which are exactly the label fields S84_LAYOUT has
            // slots for.
            return new[] { "LabelHeight", "LabelWidth", "VerticalStart", "HorizontalStart", "LabelGap" };
        }

        /// <summary>
        /// The code table behind a choice setting.
        /// </summary>
        public static Dictionary<string, string> Table(ConfigDict d, string field)
        {
            // Only choice fields have a table; size and offset names fall through to null, which
            // Build takes to mean the value is a number.
            switch (field)
            {
                case "PrintMethod": return d.PrintMethodDict;
                case "PrintSpeed": return d.PrintSpeedDict;
                case "PrintingMode": return d.PrintingModeDict;
                case "CutterMotion": return d.CutterMotionDict;
                case "DispensingMotion": return d.DispensingMotionDict;
                case "Linerless": return d.LinerLessDict;
                case "PrintDarkness": return d.PrintDarknessDict;
                case "PrintDarknessLvl": return d.PrintDarknessLvldict;
                case "SensorType": return d.SensorTypeDict;
                case "ZeroSlash": return d.ZeroSlashDict;
                case "KanjiCode": return d.KanjiCodeDict;
                case "InitialFeed": return d.InitialFeedDict;
                case "ProportionPitch": return d.ProportionPitchDict;
                case "BuzzerSound": return d.BuzzerSoundDict;
            }
            return null;
        }

        /// <summary>
        /// The value the printer reported for a setting (a ConfigDict string property).
        /// </summary>
        public static string Current(ConfigDict d, string field)
        {
            // The property is looked up by name at run time, so a field name that is not a public
            // property of this model's ConfigDict gives null rather than a compile error.
            System.Reflection.PropertyInfo p = d.GetType().GetProperty(field);
            // Because of the cast, a property whose type is not string throws
            // InvalidCastException.
            return p == null ? null : (string)p.GetValue(d, null);
        }

        /// <summary>
        /// The command, or null when the model has no PG configuration command (CL4NX). A value
        /// that is not a number where one is needed throws FormatException.
        /// </summary>
        public static string Build(ObviBexer printer, ConfigurationGetter config, Dictionary<string, string> values)
        {
            ConfigDict d = config.ConfigDict;
            // Gives the chosen text for a field, or the value Current reports when the window left
            // the field out, so every setter below gets a value even for untouched settings.
            Func<string, string> v = delegate (string f) { return values.ContainsKey(f) ? values[f] : Current(d, f); };

            if (d is CW4ConfigDict)
            {
                // Each setter receives the text of one field; the conversion to command codes
                // happens inside CW4PGCmd.
                CW4PGCmd c = new CW4PGCmd((CW4ConfigDict)d, printer);
                c.setPrintMethod(v("PrintMethod")); c.setPrintSpeed(v("PrintSpeed")); c.setPrintingMode(v("PrintingMode"));
                c.setCutterOperation(v("CutterMotion")); c.setDispenserOperation(v("DispensingMotion"));
                c.setPrintDarkness(v("PrintDarkness")); c.setPrintDarknessLvl(v("PrintDarknessLvl")); c.setSensorType(v("SensorType"));
                c.setZeroSlash(v("ZeroSlash")); c.setKanjiCode(v("KanjiCode")); c.setInitialFeed(v("InitialFeed"));
                c.setProportionPitch(v("ProportionPitch")); c.setBuzzerSound(v("BuzzerSound"));
                c.setLabelHeight(v("LabelHeight")); c.setLabelWidth(v("LabelWidth")); c.setVerticalStart(v("VerticalStart")); c.setHorizontalStart(v("HorizontalStart"));
                c.setPitchOffset(v("LabelPitchOffset")); c.setTearOffset(v("TearOffset")); c.setCutterOffset(v("CutterOffset"));
                c.setDispenserOffset(v("DispenserOffset")); c.setLabelGap(v("LabelGap"));
                // Stand-by and power saving are minutes, so they are written as they are.
                c.OptionStandBy = DataConversion.Conversion.IntToHex((int)double.Parse(v("OptionStandBy")), 1);
                // The (int) cast drops any fraction, so "5.7" is written as 5.
                c.PowerSaving = DataConversion.Conversion.IntToHex((int)double.Parse(v("PowerSaving")), 1);
                // Only the CW4 command class is given the printer model when it builds.
                return c.getCommand(printer.Model);
            }
            if (d is GYConfigDict)
            {
                // GY gets no initial feed setting, no cutter or dispenser offset and no label gap,
                // and its command is built without the model.
                GYPGCmd c = new GYPGCmd((GYConfigDict)d, printer);
                c.setPrintMethod(v("PrintMethod")); c.setPrintSpeed(v("PrintSpeed")); c.setPrintingMode(v("PrintingMode"));
                c.setCutterOperation(v("CutterMotion")); c.setDispenserOperation(v("DispensingMotion"));
                c.setPrintDarkness(v("PrintDarkness")); c.setPrintDarknessLvl(v("PrintDarknessLvl")); c.setSensorType(v("SensorType"));
                c.setZeroSlash(v("ZeroSlash")); c.setKanjiCode(v("KanjiCode")); c.setProportionPitch(v("ProportionPitch"));
                c.setBuzzerSound(v("BuzzerSound"));
                c.setLabelHeight(v("LabelHeight")); c.setLabelWidth(v("LabelWidth")); c.setVerticalStart(v("VerticalStart")); c.setHorizontalStart(v("HorizontalStart"));
                c.setPitchOffset(v("LabelPitchOffset")); c.setTearOffset(v("TearOffset"));
                return c.getCommand();
            }
            if (d is HR2ConfigDict)
            {
                // HR2 has no cutter motion setter, and its only label settings are the four sizes.
                HR2PGCmd c = new HR2PGCmd((HR2ConfigDict)d, printer);
                c.setPrintMethod(v("PrintMethod")); c.setPrintSpeed(v("PrintSpeed")); c.setPrintingMode(v("PrintingMode"));
                c.setDispenserOperation(v("DispensingMotion"));
                c.setPrintDarkness(v("PrintDarkness")); c.setPrintDarknessLvl(v("PrintDarknessLvl")); c.setSensorType(v("SensorType"));
                c.setZeroSlash(v("ZeroSlash")); c.setKanjiCode(v("KanjiCode")); c.setInitialFeed(v("InitialFeed"));
                c.setProportionPitch(v("ProportionPitch")); c.setBuzzerSound(v("BuzzerSound"));
                c.setLabelHeight(v("LabelHeight")); c.setLabelWidth(v("LabelWidth")); c.setVerticalStart(v("VerticalStart")); c.setHorizontalStart(v("HorizontalStart"));
                return c.getCommand();
            }
            if (d is S84exConfigDict)
            {
                S84exPGCmd c = new S84exPGCmd((S84exConfigDict)d, printer);
                c.setPrintMethod(v("PrintMethod")); c.setPrintSpeed(v("PrintSpeed")); c.setPrintingMode(v("PrintingMode"));
                c.setDispenserOperation(v("DispensingMotion"));
                c.setPrintDarkness(v("PrintDarkness")); c.setPrintDarknessLvl(v("PrintDarknessLvl")); c.setSensorType(v("SensorType"));
                c.setZeroSlash(v("ZeroSlash")); c.setKanjiCode(v("KanjiCode")); c.setInitialFeed(v("InitialFeed"));
                c.setProportionPitch(v("ProportionPitch")); c.setBuzzerSound(v("BuzzerSound"));
                c.setLabelHeight(v("LabelHeight")); c.setLabelWidth(v("LabelWidth")); c.setVerticalStart(v("VerticalStart")); c.setHorizontalStart(v("HorizontalStart"));
                // Unlike the CW4 branch, the power saving text goes to the setter unconverted.
                c.setPowerSaving(v("PowerSaving"));
                return c.getCommand();
            }
            // The S84 path needs the raw reply to patch, so without a reply there is nothing to
            // send.
            if (d is CL4NXConfigDict || config.Reply == null)
            {
                return null;
            }

            // S84 layout: the reply body with the chosen fields replaced.
            string[] reply = config.Reply;
            // These are the positions of the framing tokens in the reply; the body is every token
            // strictly between them.
            int stx = CommonUtilities.getSTX(reply);
            int etx = CommonUtilities.getETX(reply);
            List<string> body = new List<string>();
            // Body index 0 is the token right after STX, which S84_LAYOUT calls offset 1.
            for (int i = stx + 1; i < etx; i++)
            {
                body.Add(reply[i]);
            }
            // Only fields named in values are rewritten; every other byte is sent back as the
            // printer reported it.
            foreach (KeyValuePair<string, string> entry in values)
            {
                int[] slot;
                // Skips names without a slot, such as LabelPitchOffset, and slots past the end of
                // a short reply. For example, LabelHeight at offset 16 with width 2 needs 16 + 2 -
                // 1 = 17 body tokens.
                if (!S84_LAYOUT.TryGetValue(entry.Key, out slot) || slot[0] + slot[1] - 1 > body.Count)
                {
                    continue;
                }
                string hex;
                Dictionary<string, string> table = Table(d, entry.Key);
                // A choice field's code is found by matching the shown text against the table's
                // values; text that is not in the table leaves the byte unchanged.
                if (table != null)
                {
                    hex = null;
                    // The loop has no break, so if two codes share the same text, the last one
                    // enumerated wins.
                    foreach (KeyValuePair<string, string> code in table)
                    {
                        if (code.Value.Equals(entry.Value))
                        {
                            hex = code.Key;
                        }
                    }
                    if (hex == null)
                    {
                        continue;
                    }
                }
                else
                {
                    // Numbers are scaled to device units and truncated. With a DensityFactor of 8,
                    // "12.6" gives 100.8, which is written as 100 across slot[1] bytes.
                    hex = DataConversion.Conversion.IntToHex((int)(double.Parse(entry.Value) * d.DensityFactor), slot[1]);
                }
                // Each byte of the slot takes the next two hex digits, with the first two going to
                // the lowest offset, so hex must have twice as many digits as the slot has bytes.
                for (int b = 0; b < slot[1]; b++)
                {
                    body[slot[0] - 1 + b] = hex.Substring(2 * b, 2);
                }
            }
            StringBuilder cmd = new StringBuilder();
            // This framing takes the place of the reply's STX and ETX.
            cmd.Append((char)0x1B).Append("A").Append((char)0x1B).Append("PG");
            foreach (string token in body)
            {
                // Each body token is read as hex and becomes one character, so the command carries
                // raw byte values rather than hex text.
                cmd.Append((char)DataConversion.Conversion.HexToInt(token));
            }
            cmd.Append((char)0x1B).Append("Z");
            return cmd.ToString();
        }
    }
}
