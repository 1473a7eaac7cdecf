using System;
using System.Collections.Generic;
using System.Linq;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter;

namespace VelroRa.Utils.Clipboard
{
    public static class CableListPasteHelper
    {
        public static IEnumerable<PastedCable> ParsePastedStringToCables(string text)
        {
            var cables = new List<PastedCable>();
            if (string.IsNullOrEmpty(text))
                return cables;

            foreach (var line in text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None))
            {
                if (line.Trim().Length == 0)
                    continue;

                var fields = line.Split('\t').Select(f => f.Trim()).ToArray();
                cables.Add(new PastedCable
                {
                    Name = GetField(fields, 0),
                    CableType = GetField(fields, 1),
                    Diameter = GetField(fields, 2),
                    Type = ParseType(GetField(fields, 3)),
                    ModuleSize = ParseModuleSize(GetField(fields, 4)),
                    Framename = GetField(fields, 5)
                });
            }
            return cables;
        }

        private static string GetField(string[] fields, int index)
        {
            return index < fields.Length ? fields[index] : "";
        }

        private static CableType ParseType(string value)
        {
            var key = value.Replace(" ", "");
            CableType type;
            if (Enum.TryParse(key, true, out type) && Enum.IsDefined(typeof(CableType), type))
                return type;

            var types = Context.CableService.GetCableListCableTypesSorted();
            var match = types.FirstOrDefault(i => string.Equals(i.DisplayName.Replace(" ", ""), key, StringComparison.OrdinalIgnoreCase));
            return match != null ? match.Block : types[0].Block;
        }

        private static CableListModuleSizeValue ParseModuleSize(string value)
        {
            int size;
            if (int.TryParse(value, out size) && Enum.IsDefined(typeof(CableListModuleSizeValue), size))
                return (CableListModuleSizeValue)size;

            var match = CableListModuleSize.ALL.FirstOrDefault(m => string.Equals(m.DisplayName, value, StringComparison.OrdinalIgnoreCase));
            return match != null ? match.Size : CableListModuleSizeValue.AUTO;
        }
    }
}
