/*
 * Round-trips the message and response types through DataContractSerializer to show which members
 * survive serialization. Fields, GUIDs and attachment order are kept. ErrorMessage is dropped.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using Galrono.Licensing.ServiceModel.Activation;
using Galrono.Licensing.ServiceModel.Return;
using Xunit;

namespace Galrono.Licensing.ServiceModel.Tests
{
    public class DataContractTests
    {
        /// <summary>
        /// Writes the value to memory and reads it back as the same type. Position is reset to 0
        /// because ReadObject would otherwise start at the end of the written data.
        /// </summary>
        static T RoundTrip<T>(T value)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        [Fact]
        public void MessagesKeepTheirFieldsOnTheWire()
        {
            ActivationMessage message = new ActivationMessage(42, "Galrono", 1001, 123456789012L, "Ann", "ann@example.com", "2.1", "Acme",
                new Attachment("a.txt", Encoding.UTF8.GetBytes("first")), new Attachment("b.bin", new byte[] { 1, 2, 3 }));
            ActivationMessage read = RoundTrip(message);

            Assert.Equal(message.GUID, read.GUID);
            // Two messages built from identical arguments get different GUIDs. The GUID is
            // therefore made per instance and not derived from the fields, and equality after the
            // round trip shows it is carried on the wire.
            Assert.NotEqual(message.GUID, new ActivationMessage(42, "Galrono", 1001, 123456789012L, "Ann", "ann@example.com", "2.1", "Acme").GUID);
            // Packing the eight values into arrays lets one assert compare them all. Element
            // equality on the boxed values compares 42 with HardwareID and 123456789012L with
            // SerialNumber, and so on.
            Assert.Equal(new object[] { 42, "Galrono", 1001, 123456789012L, "Ann", "ann@example.com", "2.1", "Acme" },
                new object[] { read.HardwareID, read.Program, read.CustomerNumber, read.SerialNumber, read.UserName, read.EmailAddress, read.LMVersion, read.Company });
            Assert.Equal(2, read.Attachments.Count);
            // Index 1 still holding "b.bin" and index 0 holding "first" shows that attachment
            // order and both binary and text content come back unchanged.
            Assert.Equal("b.bin", read.Attachments[1].Name);
            Assert.Equal(new byte[] { 1, 2, 3 }, read.Attachments[1].Content);
            Assert.Equal("first", Encoding.UTF8.GetString(read.Attachments[0].Content));

            ReturnMessage returnMessage = new ReturnMessage("Galrono", 1001, 123456789012L, "2.1");
            ReturnMessage readReturn = RoundTrip(returnMessage);
            Assert.Equal(new object[] { returnMessage.GUID, "Galrono", 1001, 123456789012L, "2.1" },
                new object[] { readReturn.GUID, readReturn.Program, readReturn.CustomerNumber, readReturn.SerialNumber, readReturn.LMVersion });
        }

        [Fact]
        public void ResponsesKeepStatusButNotErrorMessage()
        {
            // The error text is given to the constructor but reads back as null, so ErrorMessage
            // is not part of the serialized data contract.
            ActivationResponse activation = RoundTrip(new ActivationResponse(ActivationStatus.ALREADY_ACTIVATED, "CODE-1", "local only"));
            Assert.Equal(ActivationStatus.ALREADY_ACTIVATED, activation.Status);
            Assert.Equal("CODE-1", activation.ActivationCode);
            Assert.Null(activation.ErrorMessage);

            // The return response behaves the same way: EXCEED_COUNT survives the round trip but
            // the error text does not.
            ReturnResponse returned = RoundTrip(new ReturnResponse(ReturnStatus.EXCEED_COUNT, "local only"));
            Assert.Equal(ReturnStatus.EXCEED_COUNT, returned.Status);
            Assert.Null(returned.ErrorMessage);
        }
    }
}
