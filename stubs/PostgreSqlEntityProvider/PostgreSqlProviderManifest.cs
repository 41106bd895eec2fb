// Stand-in for SQL Server's EF support (the SqlClient EF provider), running the model on PostgreSQL:
// the provider manifest, with SQL Server's store type names so that the SSDL reads as the original database's.
using System;
using System.Data.Common;
using System.Data.Metadata.Edm;
using System.Text;
using System.Xml;

namespace PostgreSqlEntityProvider
{
    internal sealed class PostgreSqlProviderManifest : DbXmlEnabledProviderManifest
    {
        internal static readonly PostgreSqlProviderManifest Instance = new PostgreSqlProviderManifest();

        private PostgreSqlProviderManifest()
            : base(XmlReader.Create(typeof(PostgreSqlProviderManifest).Assembly.GetManifestResourceStream("PostgreSqlEntityProvider.ProviderManifest.xml")))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            string name = storeType.EdmType.Name.ToLowerInvariant();
            PrimitiveType edmType;
            if (!StoreTypeNameToEdmPrimitiveType.TryGetValue(name, out edmType)) throw new NotSupportedException("The store type " + name + " is not supported.");
            bool unbounded = name.EndsWith("(max)") || name == "text" || name == "ntext" || name == "xml" || name == "image";
            bool fixedLength = name == "char" || name == "nchar" || name == "binary" || name == "timestamp" || name == "rowversion";
            switch (edmType.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    bool unicode = name.StartsWith("n") || name == "xml";
                    return unbounded ? TypeUsage.CreateStringTypeUsage(edmType, unicode, fixedLength)
                        : TypeUsage.CreateStringTypeUsage(edmType, unicode, fixedLength, (int)storeType.Facets["MaxLength"].Value);
                case PrimitiveTypeKind.Binary:
                    return unbounded ? TypeUsage.CreateBinaryTypeUsage(edmType, fixedLength)
                        : TypeUsage.CreateBinaryTypeUsage(edmType, fixedLength, (int)storeType.Facets["MaxLength"].Value);
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(edmType, (byte)storeType.Facets["Precision"].Value, (byte)storeType.Facets["Scale"].Value);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(edmType, null);
                case PrimitiveTypeKind.Time:
                    return TypeUsage.CreateTimeTypeUsage(edmType, null);
                case PrimitiveTypeKind.DateTimeOffset:
                    return TypeUsage.CreateDateTimeOffsetTypeUsage(edmType, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edmType);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var primitive = (PrimitiveType)edmType.EdmType;
            Facet facet;
            int? maxLength = edmType.Facets.TryGetValue("MaxLength", false, out facet) && facet.Value is int ? (int)facet.Value : (int?)null;
            bool fixedLength = edmType.Facets.TryGetValue("FixedLength", false, out facet) && true.Equals(facet.Value);
            string name;
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean: name = "bit"; break;
                case PrimitiveTypeKind.Byte: name = "tinyint"; break;
                case PrimitiveTypeKind.Int16: name = "smallint"; break;
                case PrimitiveTypeKind.Int32: name = "int"; break;
                case PrimitiveTypeKind.Int64: name = "bigint"; break;
                case PrimitiveTypeKind.Guid: name = "uniqueidentifier"; break;
                case PrimitiveTypeKind.Double: name = "float"; break;
                case PrimitiveTypeKind.Single: name = "real"; break;
                case PrimitiveTypeKind.DateTime: name = "datetime"; break;
                case PrimitiveTypeKind.Time: name = "time"; break;
                case PrimitiveTypeKind.DateTimeOffset: name = "datetimeoffset"; break;
                case PrimitiveTypeKind.Decimal:
                    byte precision = edmType.Facets.TryGetValue("Precision", false, out facet) && facet.Value is byte ? (byte)facet.Value : (byte)18;
                    byte scale = edmType.Facets.TryGetValue("Scale", false, out facet) && facet.Value is byte ? (byte)facet.Value : (byte)0;
                    return TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["decimal"], precision, scale);
                case PrimitiveTypeKind.String:
                    bool unicode = !edmType.Facets.TryGetValue("Unicode", false, out facet) || !false.Equals(facet.Value);
                    name = (unicode ? "n" : "") + (fixedLength ? "char" : "varchar");
                    if (maxLength == null || maxLength > (unicode ? 4000 : 8000))
                        return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType[fixedLength ? name : name + "(max)"], unicode, fixedLength);
                    return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType[name], unicode, fixedLength, maxLength.Value);
                case PrimitiveTypeKind.Binary:
                    name = fixedLength ? "binary" : "varbinary";
                    if (maxLength == null || maxLength > 8000)
                        return TypeUsage.CreateBinaryTypeUsage(StoreTypeNameToStorePrimitiveType[fixedLength ? name : name + "(max)"], fixedLength);
                    return TypeUsage.CreateBinaryTypeUsage(StoreTypeNameToStorePrimitiveType[name], fixedLength, maxLength.Value);
                default:
                    throw new NotSupportedException("The type " + primitive.Name + " is not supported.");
            }
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }

        /// <summary>
        /// No provider information is given for any information type, whereas SQL Server's provider
        /// manifest returns store schema definition and mapping readers when asked for them.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            return null;
        }

        // LINQ's Contains, StartsWith and EndsWith become LIKE with '~' escaping, as with SQL Server.
        public override bool SupportsEscapingLikeArgument(out char escapeCharacter)
        {
            escapeCharacter = '~';
            return true;
        }

        public override string EscapeLikeArgument(string argument)
        {
            return EscapeLike(argument);
        }

        internal static string EscapeLike(string text)
        {
            var result = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (c == '~' || c == '%' || c == '_') result.Append('~');
                result.Append(c);
            }
            return result.ToString();
        }
    }
}
