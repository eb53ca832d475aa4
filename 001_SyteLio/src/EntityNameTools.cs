namespace SyteLio {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Reads the parts of an EntityName by their part type: "PFX" prefix, "GIV" given names (the
    /// first is the first name, the ones after it the middle names) and "FAM" family name.
    /// </summary>
    public static class EntityNameTools {

        public const string PREFIX = "PFX";
        public const string GIVEN = "GIV";
        public const string FAMILY = "FAM";

        public static string getFirstName(EntityName name) {
            List<string> given = partsOf(name, GIVEN);
            return given.Count > 0 ? given[0] : null;
        }

        public static string getMiddleName(EntityName name) {
            List<string> given = partsOf(name, GIVEN);
            return given.Count > 1 ? String.Join(" ", given.GetRange(1, given.Count - 1).ToArray()) : null;
        }

        public static string getLastName(EntityName name) {
            List<string> family = partsOf(name, FAMILY);
            return family.Count > 0 ? String.Join(" ", family.ToArray()) : null;
        }

        public static string getPrefix(EntityName name) {
            List<string> prefix = partsOf(name, PREFIX);
            return prefix.Count > 0 ? String.Join(" ", prefix.ToArray()) : null;
        }

        private static List<string> partsOf(EntityName name, string partType) {
            List<string> texts = new List<string>();
            if (name == null || name.parts == null)
                return texts;
            foreach (EntityNamePart part in name.parts) {
                if (part != null && part.text != null && String.Equals(part.partType, partType, StringComparison.OrdinalIgnoreCase))
                    texts.Add(part.text);
            }
            return texts;
        }
    }
}
