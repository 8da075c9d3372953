/*
 * Supplies the Profile property's grid dropdown with the profiekeys strings, and limits the choice
 * to that list.
 */
namespace obviBex.dialog.AssignIP
{
    using System.ComponentModel;

    public class SCprofiekeys : StringConverter
    {
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(GLWirelessConfig.profiekeys);
        }

        /// <summary>
        /// Returning true makes the list exclusive, so the grid allows no free-text entry.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
