// Stand-in for the video management server's properties of an OPC variable: access rights, data type (an OPC UA
// built-in type id: 1 Boolean, 2 SByte, 3 Byte, 4 Int16, 5 UInt16, 6 Int32, 7 UInt32, 8 Int64, 9 UInt64, 10 Float,
// 11 Double, 12 String), description, value, its quality and units; with the data type's name and the variable
// type the server's events and actions use for it.

namespace CentralServer
{
    public class OpcItemProperties
    {
        private static readonly string[] TypeNames =
        {
            null, "Boolean", "SByte", "Byte", "Int16", "UInt16", "Int32", "UInt32", "Int64", "UInt64", "Float", "Double", "String"
        };

        public OpcItemAccessRightsFlags AccessRights { get; set; }

        public int DataType { get; set; }

        public string Description { get; set; }

        public OpcItemValueQuality Quality { get; set; }

        public string Units { get; set; }

        public object Value { get; set; }

        public static VariableValueTypes OpcTypeToVmsType(int opcType)
        {
            switch (opcType)
            {
                case 1:
                    return VariableValueTypes.Boolean;
                case 3:
                    return VariableValueTypes.Byte;
                case 2:
                case 4:
                case 5:
                case 6:
                    return VariableValueTypes.Int32;
                case 7:
                case 8:
                case 9:
                    return VariableValueTypes.Int64;
                case 10:
                case 11:
                    return VariableValueTypes.Double;
                case 12:
                    return VariableValueTypes.String;
                default:
                    return VariableValueTypes.None;
            }
        }

        public static string OpcTypeToString(int opcType)
        {
            return opcType > 0 && opcType < TypeNames.Length ? TypeNames[opcType] : "Unknown (" + opcType + ")";
        }
    }
}
