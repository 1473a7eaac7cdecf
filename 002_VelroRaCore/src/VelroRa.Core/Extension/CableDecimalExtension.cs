/*
 * Renders a decimal as text with any comma turned into a dot, for example 12,5 becomes 12.5.
 */
using System;
namespace VelroRa.Core.Extension {
    public static class CableDecimalExtension {
        public static String ToDiameterString(this decimal value){
            return value.ToString().Replace(",",".");
        }
    }
}
