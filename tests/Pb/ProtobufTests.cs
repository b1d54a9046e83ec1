/*
 * Checks the generated protobuf messages by reflection. Fill sets every field through its
 * descriptor accessor with a value derived from the field number, recursing into sub-messages.
 * RoundTrip serialises the filled message, parses it with the type's static Parser and compares
 * the copy with the original and with an empty instance. The other tests check the shape of the
 * Report descriptor, enum names in ToString output, and Clone and MergeFrom.
 */
using System.Collections;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using MagicReporter;

namespace Tests.Pb
{
    public class ProtobufTests
    {
        /// <summary>
        /// Sets every field of a new message of the type through its descriptor, writes it and
        /// parses it back, and checks that the copy is equal and that ToString names each field.
        /// </summary>
        private static void RoundTrip(params Type[] types)
        {
            foreach (var type in types)
            {
                // Activator needs a public parameterless constructor, which generated messages
                // have.
                var message = Fill((IMessage)Activator.CreateInstance(type));
                // The static Parser is read by reflection because the type is only known at run
                // time.
                var parser = (MessageParser)type.GetProperty("Parser").GetValue(null);
                var copy = parser.ParseFrom(message.ToByteArray());
                Assert.Equal(message, copy);
                // Differing from a fresh instance shows that the filled values survived the round
                // trip, not just defaults.
                Assert.NotEqual(Activator.CreateInstance(type), copy);
                var text = copy.ToString();
                foreach (var field in message.Descriptor.Fields.InFieldNumberOrder())
                {
                    // ToString gives JSON with quoted camelCase names such as "serviceType";
                    // default values are left out, which is why every field is filled first.
                    Assert.Contains("\"" + field.JsonName + "\"", text);
                }
            }
        }

        private static IMessage Fill(IMessage message)
        {
            foreach (var field in message.Descriptor.Fields.InFieldNumberOrder())
            {
                // Values come from the field number, so field 3 gets "s3", 1003 or 100000000003
                // depending on its type.
                int n = field.FieldNumber;
                if (field.IsMap)
                {
                    ((IDictionary)field.Accessor.GetValue(message))["k" + n] = "v" + n;
                    continue;
                }
                object value;
                switch (field.FieldType)
                {
                    case FieldType.String: value = "s" + n; break;
                    case FieldType.Int32: value = 1000 + n; break;
                    case FieldType.Int64: value = 100000000000L + n; break;
                    // This picks the params overload, giving the three bytes n, 0, 255; field 4
                    // gives 04 00 FF.
                    case FieldType.Bytes: value = ByteString.CopyFrom((byte)n, 0, 255); break;
                    // The last declared value is used, so when there are several it differs from
                    // the first one.
                    case FieldType.Enum: value = Enum.ToObject(field.EnumType.ClrType, field.EnumType.Values.Last().Number); break;
                    case FieldType.Message: value = Fill((IMessage)Activator.CreateInstance(field.MessageType.ClrType)); break;
                    // A field type not listed here makes the test throw, so a new kind of field
                    // fails the test and is not skipped.
                    default: throw new NotSupportedException(field.FieldType.ToString());
                }
                field.Accessor.SetValue(message, value);
            }
            return message;
        }

        [Fact]
        public void ReportDescriptorHasTwelveMessagesAndFourEnums()
        {
            // Twelve message types, and the four enums in declaration order; SERVICE_XPROJECT must
            // be numbered 10000.
            Assert.Equal(12, ReportReflection.Descriptor.MessageTypes.Count);
            Assert.Equal(new[] { "ServiceType", "ModuleType", "SeverityType", "ActionType" }, ReportReflection.Descriptor.EnumTypes.Select(e => e.Name));
            Assert.Equal(10000, ReportReflection.Descriptor.FindTypeByName<EnumDescriptor>("ServiceType").FindValueByName("SERVICE_XPROJECT").Number);
        }

        [Fact]
        public void ActionMessageRequestRoundTripsAndNamesItsEnumsBySchemaName()
        {
            RoundTrip(typeof(ActionMessageRequest));
            var request = new ActionMessageRequest { ServiceType = ServiceType.ServiceXproject, ModuleType = ModuleType.ModuleXmagicSdkAi, ActionType = ActionType.ActionLogin };
            var text = ActionMessageRequest.Parser.ParseFrom(request.ToByteArray()).ToString();
            // Enums appear in the text by their schema names, not their C# names.
            Assert.Contains("\"serviceType\": \"SERVICE_XPROJECT\"", text);
            Assert.Contains("\"moduleType\": \"MODULE_XMAGIC_SDK_AI\"", text);
            Assert.Contains("\"actionType\": \"ACTION_LOGIN\"", text);
        }

        [Fact]
        public void ReportMessagesRoundTrip()
        {
            RoundTrip(typeof(ActionMessageReply), typeof(ActionResultRequest), typeof(ActionResultReply), typeof(AVServiceStateRequest), typeof(AVServiceStateReply),
                typeof(AIServiceStateRequest), typeof(AIServiceStateReply), typeof(AlarmMessageRequest), typeof(AlarmMessageReply));
        }

        [Fact]
        public void AvSyncTimeMessagesRoundTrip()
        {
            RoundTrip(typeof(AVSyncTimeRequest), typeof(AVSyncTimeReply));
        }

        [Fact]
        public void RpcMessagesRoundTrip()
        {
            RoundTrip(typeof(global::Pb.RPCInput), typeof(global::Pb.RPCOutput), typeof(global::Pb.ServerPush));
        }

        [Fact]
        public void MovieMessagesRoundTripAndCloneTheirParts()
        {
            RoundTrip(typeof(global::Pb.ScriptParams), typeof(global::Pb.AudioEntity));
            var script = (global::Pb.ScriptParams)Fill(new global::Pb.ScriptParams());
            var clone = script.Clone();
            Assert.Equal(script, clone);
            // Clone must deep-copy: the Video sub-message is a separate instance.
            Assert.NotSame(script.Video, clone.Video);
            var merged = new global::Pb.ScriptParams();
            // Merging into an empty message must yield a message equal to the source.
            merged.MergeFrom(script);
            Assert.Equal(script, merged);
        }

        [Fact]
        public void LoginResRoundTrips()
        {
            RoundTrip(typeof(global::Pb.LoginRes));
        }
    }
}
