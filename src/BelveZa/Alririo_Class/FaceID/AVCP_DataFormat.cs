using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Alririo_Class
{
    /// <summary>
    /// The messages exchanged with the face service over the WebSocket. Each message is one JSON
    /// text: a request carries "Command" and "Name" (and "Images", the training pictures as
    /// base64 JPEG, for AddFaceID); the service answers each request with "Command", "Name",
    /// "Result" ("OK" or "Error") and, on error, "Message".
    /// </summary>
    public static class AVCP_DataFormat
    {
        public const string Command_AddFaceID = "AddFaceID";
        public const string Command_DeleteFaceID = "DeleteFaceID";

        private static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        /// <summary>
        /// A request that stores a face under the name, learnt from the three pictures.
        /// </summary>
        public static string AddNewFaceID(string FaceName, string FaceImage1, string FaceImage2, string FaceImage3)
        {
            Dictionary<string, object> message = new Dictionary<string, object>();
            message["Command"] = Command_AddFaceID;
            message["Name"] = FaceName;
            message["Images"] = new string[] { FaceImage1, FaceImage2, FaceImage3 };
            return Serializer.Serialize(message);
        }

        /// <summary>
        /// A request that removes the face stored under the name.
        /// </summary>
        public static string DeleteFaceID(string FaceName)
        {
            Dictionary<string, object> message = new Dictionary<string, object>();
            message["Command"] = Command_DeleteFaceID;
            message["Name"] = FaceName;
            return Serializer.Serialize(message);
        }

        /// <summary>
        /// Turns the service's answer into one line for the user, e.g. "AddFaceID Anna: OK".
        /// Text that is not such an answer is returned as it came.
        /// </summary>
        public static string ReadReply(string reply)
        {
            Dictionary<string, object> message;
            try
            {
                message = Serializer.Deserialize<Dictionary<string, object>>(reply);
            }
            catch (ArgumentException)
            {
                return reply;
            }
            catch (InvalidOperationException)
            {
                return reply;
            }
            if (message == null || !message.ContainsKey("Command") || !message.ContainsKey("Result"))
            {
                return reply;
            }

            string line = message["Command"] + " " + (message.ContainsKey("Name") ? message["Name"] : "") + ": " + message["Result"];
            if (message.ContainsKey("Message"))
            {
                line += " (" + message["Message"] + ")";
            }
            return line;
        }
    }
}
