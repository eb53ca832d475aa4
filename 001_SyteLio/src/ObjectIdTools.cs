namespace SyteLio {
    using System;

    /// <summary>
    /// Converts an ObjectId to and from its text form "root^extension" (just "root" when the id
    /// has no extension), so ids typed in a dialog or kept in settings can be sent to the server.
    /// </summary>
    public static class ObjectIdTools {

        public const char SEPARATOR = '^';

        public static ObjectId construct(string id) {
            if (id == null)
                return null;
            ObjectId oid = new ObjectId();
            int sep = id.IndexOf(SEPARATOR);
            if (sep < 0) {
                oid.root = id.Trim();
            }
            else {
                oid.root = id.Substring(0, sep).Trim();
                oid.extension = id.Substring(sep + 1).Trim();
            }
            return oid;
        }

        public static string toString(ObjectId oid) {
            if (oid == null)
                return null;
            if (String.IsNullOrEmpty(oid.extension))
                return oid.root;
            return oid.root + SEPARATOR + oid.extension;
        }
    }
}
