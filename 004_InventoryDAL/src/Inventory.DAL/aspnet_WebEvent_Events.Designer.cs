using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Inventory.DAL
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Inventory.DAL", Name="aspnet_WebEvent_Events")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class aspnet_WebEvent_Events : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new aspnet_WebEvent_Events object.
        /// </summary>
        /// <param name="eventId">Initial value of the EventId property.</param>
        /// <param name="eventTimeUtc">Initial value of the EventTimeUtc property.</param>
        /// <param name="eventTime">Initial value of the EventTime property.</param>
        /// <param name="eventType">Initial value of the EventType property.</param>
        /// <param name="eventSequence">Initial value of the EventSequence property.</param>
        /// <param name="eventOccurrence">Initial value of the EventOccurrence property.</param>
        /// <param name="eventCode">Initial value of the EventCode property.</param>
        /// <param name="eventDetailCode">Initial value of the EventDetailCode property.</param>
        /// <param name="machineName">Initial value of the MachineName property.</param>
        public static aspnet_WebEvent_Events Createaspnet_WebEvent_Events(global::System.String eventId, global::System.DateTime eventTimeUtc, global::System.DateTime eventTime, global::System.String eventType, global::System.Decimal eventSequence, global::System.Decimal eventOccurrence, global::System.Int32 eventCode, global::System.Int32 eventDetailCode, global::System.String machineName)
        {
            aspnet_WebEvent_Events aspnet_webevent_events = new aspnet_WebEvent_Events();
            aspnet_webevent_events.EventId = eventId;
            aspnet_webevent_events.EventTimeUtc = eventTimeUtc;
            aspnet_webevent_events.EventTime = eventTime;
            aspnet_webevent_events.EventType = eventType;
            aspnet_webevent_events.EventSequence = eventSequence;
            aspnet_webevent_events.EventOccurrence = eventOccurrence;
            aspnet_webevent_events.EventCode = eventCode;
            aspnet_webevent_events.EventDetailCode = eventDetailCode;
            aspnet_webevent_events.MachineName = machineName;
            return aspnet_webevent_events;
        }
        #endregion
            #region Primitive Properties
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String EventId
            {
                get
                {
                    return _EventId;
                }
                set
                {
                    OnEventIdChanging(value);
                    ReportPropertyChanging("EventId");
                    _EventId = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EventId");
                    OnEventIdChanged();
                }
            }
            private global::System.String _EventId;
            partial void OnEventIdChanging(global::System.String value);
            partial void OnEventIdChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime EventTimeUtc
            {
                get
                {
                    return _EventTimeUtc;
                }
                set
                {
                    OnEventTimeUtcChanging(value);
                    ReportPropertyChanging("EventTimeUtc");
                    _EventTimeUtc = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EventTimeUtc");
                    OnEventTimeUtcChanged();
                }
            }
            private global::System.DateTime _EventTimeUtc;
            partial void OnEventTimeUtcChanging(global::System.DateTime value);
            partial void OnEventTimeUtcChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.DateTime EventTime
            {
                get
                {
                    return _EventTime;
                }
                set
                {
                    OnEventTimeChanging(value);
                    ReportPropertyChanging("EventTime");
                    _EventTime = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EventTime");
                    OnEventTimeChanged();
                }
            }
            private global::System.DateTime _EventTime;
            partial void OnEventTimeChanging(global::System.DateTime value);
            partial void OnEventTimeChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String EventType
            {
                get
                {
                    return _EventType;
                }
                set
                {
                    OnEventTypeChanging(value);
                    ReportPropertyChanging("EventType");
                    _EventType = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("EventType");
                    OnEventTypeChanged();
                }
            }
            private global::System.String _EventType;
            partial void OnEventTypeChanging(global::System.String value);
            partial void OnEventTypeChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal EventSequence
            {
                get
                {
                    return _EventSequence;
                }
                set
                {
                    OnEventSequenceChanging(value);
                    ReportPropertyChanging("EventSequence");
                    _EventSequence = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EventSequence");
                    OnEventSequenceChanged();
                }
            }
            private global::System.Decimal _EventSequence;
            partial void OnEventSequenceChanging(global::System.Decimal value);
            partial void OnEventSequenceChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal EventOccurrence
            {
                get
                {
                    return _EventOccurrence;
                }
                set
                {
                    OnEventOccurrenceChanging(value);
                    ReportPropertyChanging("EventOccurrence");
                    _EventOccurrence = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EventOccurrence");
                    OnEventOccurrenceChanged();
                }
            }
            private global::System.Decimal _EventOccurrence;
            partial void OnEventOccurrenceChanging(global::System.Decimal value);
            partial void OnEventOccurrenceChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 EventCode
            {
                get
                {
                    return _EventCode;
                }
                set
                {
                    OnEventCodeChanging(value);
                    ReportPropertyChanging("EventCode");
                    _EventCode = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EventCode");
                    OnEventCodeChanged();
                }
            }
            private global::System.Int32 _EventCode;
            partial void OnEventCodeChanging(global::System.Int32 value);
            partial void OnEventCodeChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 EventDetailCode
            {
                get
                {
                    return _EventDetailCode;
                }
                set
                {
                    OnEventDetailCodeChanging(value);
                    ReportPropertyChanging("EventDetailCode");
                    _EventDetailCode = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("EventDetailCode");
                    OnEventDetailCodeChanged();
                }
            }
            private global::System.Int32 _EventDetailCode;
            partial void OnEventDetailCodeChanging(global::System.Int32 value);
            partial void OnEventDetailCodeChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute()]
            [DataMemberAttribute()]
            public global::System.String Message
            {
                get
                {
                    return _Message;
                }
                set
                {
                    OnMessageChanging(value);
                    ReportPropertyChanging("Message");
                    _Message = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Message");
                    OnMessageChanged();
                }
            }
            private global::System.String _Message;
            partial void OnMessageChanging(global::System.String value);
            partial void OnMessageChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute()]
            [DataMemberAttribute()]
            public global::System.String ApplicationPath
            {
                get
                {
                    return _ApplicationPath;
                }
                set
                {
                    OnApplicationPathChanging(value);
                    ReportPropertyChanging("ApplicationPath");
                    _ApplicationPath = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ApplicationPath");
                    OnApplicationPathChanged();
                }
            }
            private global::System.String _ApplicationPath;
            partial void OnApplicationPathChanging(global::System.String value);
            partial void OnApplicationPathChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute()]
            [DataMemberAttribute()]
            public global::System.String ApplicationVirtualPath
            {
                get
                {
                    return _ApplicationVirtualPath;
                }
                set
                {
                    OnApplicationVirtualPathChanging(value);
                    ReportPropertyChanging("ApplicationVirtualPath");
                    _ApplicationVirtualPath = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ApplicationVirtualPath");
                    OnApplicationVirtualPathChanged();
                }
            }
            private global::System.String _ApplicationVirtualPath;
            partial void OnApplicationVirtualPathChanging(global::System.String value);
            partial void OnApplicationVirtualPathChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String MachineName
            {
                get
                {
                    return _MachineName;
                }
                set
                {
                    OnMachineNameChanging(value);
                    ReportPropertyChanging("MachineName");
                    _MachineName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("MachineName");
                    OnMachineNameChanged();
                }
            }
            private global::System.String _MachineName;
            partial void OnMachineNameChanging(global::System.String value);
            partial void OnMachineNameChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute()]
            [DataMemberAttribute()]
            public global::System.String RequestUrl
            {
                get
                {
                    return _RequestUrl;
                }
                set
                {
                    OnRequestUrlChanging(value);
                    ReportPropertyChanging("RequestUrl");
                    _RequestUrl = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("RequestUrl");
                    OnRequestUrlChanged();
                }
            }
            private global::System.String _RequestUrl;
            partial void OnRequestUrlChanging(global::System.String value);
            partial void OnRequestUrlChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute()]
            [DataMemberAttribute()]
            public global::System.String ExceptionType
            {
                get
                {
                    return _ExceptionType;
                }
                set
                {
                    OnExceptionTypeChanging(value);
                    ReportPropertyChanging("ExceptionType");
                    _ExceptionType = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("ExceptionType");
                    OnExceptionTypeChanged();
                }
            }
            private global::System.String _ExceptionType;
            partial void OnExceptionTypeChanging(global::System.String value);
            partial void OnExceptionTypeChanged();
    
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute()]
            [DataMemberAttribute()]
            public global::System.String Details
            {
                get
                {
                    return _Details;
                }
                set
                {
                    OnDetailsChanging(value);
                    ReportPropertyChanging("Details");
                    _Details = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("Details");
                    OnDetailsChanged();
                }
            }
            private global::System.String _Details;
            partial void OnDetailsChanging(global::System.String value);
            partial void OnDetailsChanged();

        #endregion

    }

    #endregion

    
    
}
