/*
 * Maps an ELMAH_Error entity for an Entity Framework ObjectContext, with no relationships to other
 * entities. It holds a Guid key ErrorId, seven required strings, two required Int32 members and a
 * required DateTime TimeUtc. The factory takes every member at once and assigns each through its
 * property. Every setter runs the partial Changing hook, ReportPropertyChanging, SetValidValue,
 * ReportPropertyChanged and the partial Changed hook, in that order. All string members are
 * non-nullable, so a null for any of them throws from its setter and the factory returns nothing.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Inventory.DAL
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="ELMAH_Error")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ELMAH_Error : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ELMAH_Error object.
        /// </summary>
        /// <param name="errorId">Initial value of the ErrorId property.</param>
        /// <param name="application">Initial value of the Application property.</param>
        /// <param name="host">Initial value of the Host property.</param>
        /// <param name="type">Initial value of the Type property.</param>
        /// <param name="source">Initial value of the Source property.</param>
        /// <param name="message">Initial value of the Message property.</param>
        /// <param name="user">Initial value of the User property.</param>
        /// <param name="statusCode">Initial value of the StatusCode property.</param>
        /// <param name="timeUtc">Initial value of the TimeUtc property.</param>
        /// <param name="sequence">Initial value of the Sequence property.</param>
        /// <param name="allXml">Initial value of the AllXml property.</param>
        public static ELMAH_Error CreateELMAH_Error(global::System.Guid errorId, global::System.String application, global::System.String host, global::System.String type, global::System.String source, global::System.String message, global::System.String user, global::System.Int32 statusCode, global::System.DateTime timeUtc, global::System.Int32 sequence, global::System.String allXml)
        {
            // The object starts detached. The assignments below run in argument order, so a null
            // string throws at the first setter that receives it and the caller gets no instance.
            ELMAH_Error elmah_Error = new ELMAH_Error();
            // ErrorId is the entity key and the only Guid; nothing here creates a value for it, so
            // the caller must supply one.
            elmah_Error.ErrorId = errorId;
            elmah_Error.Application = application;
            elmah_Error.Host = host;
            elmah_Error.Type = type;
            elmah_Error.Source = source;
            elmah_Error.Message = message;
            // User is non-nullable like the other strings, so even a caller without a user name
            // has to pass a non-null value.
            elmah_Error.User = user;
            elmah_Error.StatusCode = statusCode;
            elmah_Error.TimeUtc = timeUtc;
            elmah_Error.Sequence = sequence;
            // AllXml is assigned last, so a null here fails only after every other member has
            // already been set on an object that is then discarded.
            elmah_Error.AllXml = allXml;
            // Reached only when all eleven assignments succeed.
            return elmah_Error;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid ErrorId
        {
            get
            {
                return _ErrorId;
            }
            set
            {
                // The hook runs first, so an implementation can inspect the new key, or reject it
                // by throwing, before the tracker is told.
                this.OnErrorIdChanging(value);
                // ErrorId carries EntityKeyProperty=true, so this report concerns the identity the
                // context uses for this entity.
                this.ReportPropertyChanging("ErrorId");
                _ErrorId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ErrorId");
                // The Changed hook runs last, after the stored value and both reports are in
                // place, so an implementation sees the new key.
                this.OnErrorIdChanged();
            }
        }
        /// <summary>
        /// Backing field for the key; the factory is where it is normally first set.
        /// </summary>
        private global::System.Guid _ErrorId;
        partial void OnErrorIdChanging(global::System.Guid value);
        partial void OnErrorIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Application
        {
            get
            {
                return _Application;
            }
            set
            {
                this.OnApplicationChanging(value);
                this.ReportPropertyChanging("Application");
                // The false argument makes SetValidValue throw ConstraintException on null, so
                // _Application keeps its previous value.
                _Application = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Application");
                this.OnApplicationChanged();
            }
        }
        /// <summary>
        /// Holds the last non-null value the setter accepted; it can be null only before the first
        /// assignment.
        /// </summary>
        private global::System.String _Application;
        partial void OnApplicationChanging(global::System.String value);
        partial void OnApplicationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Host
        {
            get
            {
                return _Host;
            }
            set
            {
                this.OnHostChanging(value);
                this.ReportPropertyChanging("Host");
                // Host, Type, Source, Message, User and AllXml all pass the same false flag, so
                // one null rule applies across every string member.
                _Host = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Host");
                this.OnHostChanged();
            }
        }
        private global::System.String _Host;
        partial void OnHostChanging(global::System.String value);
        partial void OnHostChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.OnTypeChanging(value);
                this.ReportPropertyChanging("Type");
                _Type = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Type");
                this.OnTypeChanged();
            }
        }
        private global::System.String _Type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Source
        {
            get
            {
                return _Source;
            }
            set
            {
                this.OnSourceChanging(value);
                this.ReportPropertyChanging("Source");
                // Source, like every string here, is checked only for null; this setter makes no
                // length check.
                _Source = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Source");
                this.OnSourceChanged();
            }
        }
        private global::System.String _Source;
        partial void OnSourceChanging(global::System.String value);
        partial void OnSourceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                this.OnMessageChanging(value);
                this.ReportPropertyChanging("Message");
                _Message = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Message");
                this.OnMessageChanged();
            }
        }
        private global::System.String _Message;
        partial void OnMessageChanging(global::System.String value);
        partial void OnMessageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String User
        {
            get
            {
                return _User;
            }
            set
            {
                this.OnUserChanging(value);
                this.ReportPropertyChanging("User");
                _User = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("User");
                this.OnUserChanged();
            }
        }
        private global::System.String _User;
        partial void OnUserChanging(global::System.String value);
        partial void OnUserChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 StatusCode
        {
            get
            {
                return _StatusCode;
            }
            set
            {
                this.OnStatusCodeChanging(value);
                this.ReportPropertyChanging("StatusCode");
                // Any Int32 is accepted, including zero and negative values; no range check is
                // made in this setter.
                _StatusCode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StatusCode");
                this.OnStatusCodeChanged();
            }
        }
        /// <summary>
        /// Backing field for StatusCode; it holds 0 until the factory or the setter assigns it.
        /// </summary>
        private global::System.Int32 _StatusCode;
        partial void OnStatusCodeChanging(global::System.Int32 value);
        partial void OnStatusCodeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime TimeUtc
        {
            get
            {
                return _TimeUtc;
            }
            set
            {
                this.OnTimeUtcChanging(value);
                this.ReportPropertyChanging("TimeUtc");
                // No DateTimeKind check or conversion is made in this class, so whether the stored
                // value is really UTC depends on the caller.
                _TimeUtc = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeUtc");
                this.OnTimeUtcChanged();
            }
        }
        /// <summary>
        /// Backing field for TimeUtc; as a value type it holds default(DateTime) until assigned.
        /// </summary>
        private global::System.DateTime _TimeUtc;
        partial void OnTimeUtcChanging(global::System.DateTime value);
        partial void OnTimeUtcChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Sequence
        {
            get
            {
                return _Sequence;
            }
            set
            {
                this.OnSequenceChanging(value);
                this.ReportPropertyChanging("Sequence");
                // Sequence is a required Int32; nothing in this class generates or orders it, so
                // the factory caller provides it.
                _Sequence = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Sequence");
                this.OnSequenceChanged();
            }
        }
        private global::System.Int32 _Sequence;
        partial void OnSequenceChanging(global::System.Int32 value);
        partial void OnSequenceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AllXml
        {
            get
            {
                return _AllXml;
            }
            set
            {
                this.OnAllXmlChanging(value);
                this.ReportPropertyChanging("AllXml");
                // AllXml is stored as a plain string; the setter checks only for null and does not
                // parse the content as XML.
                _AllXml = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("AllXml");
                this.OnAllXmlChanged();
            }
        }
        /// <summary>
        /// Backing field for AllXml; it holds whatever string the setter last accepted.
        /// </summary>
        private global::System.String _AllXml;
        partial void OnAllXmlChanging(global::System.String value);
        partial void OnAllXmlChanged();

        #endregion
    }
}
