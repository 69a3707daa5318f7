using System.Collections;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Alririo_Class;
using Xunit;

namespace WelmeTo.Tests
{
    /// <summary>
    /// The FaceID messages: the requests the page sends to the face service and how its answers
    /// are shown. (The clients themselves hold a MainWindow field, which Mono can't load.)
    /// </summary>
    public class FaceIDTests
    {
        [Fact]
        public void Requests_name_the_command_and_face_and_answers_read_as_one_line()
        {
            var json = new JavaScriptSerializer();
            var add = json.Deserialize<Dictionary<string, object>>(AVCP_DataFormat.AddNewFaceID("Anna", "img1", "img2", "img3"));
            Assert.Equal("AddFaceID", add["Command"]);
            Assert.Equal("Anna", add["Name"]);
            Assert.Equal(new object[] { "img1", "img2", "img3" }, (IEnumerable)add["Images"]);
            var delete = json.Deserialize<Dictionary<string, object>>(AVCP_DataFormat.DeleteFaceID("Anna"));
            Assert.Equal(new Dictionary<string, object> { { "Command", "DeleteFaceID" }, { "Name", "Anna" } }, delete);

            Assert.Equal("DeleteFaceID Anna: Error (no such face)",
                AVCP_DataFormat.ReadReply("{\"Command\":\"DeleteFaceID\",\"Name\":\"Anna\",\"Result\":\"Error\",\"Message\":\"no such face\"}"));
            // Text that is not an answer comes back as it came.
            foreach (string text in new[] { "{\"Name\":\"Anna\",\"Result\":\"OK\"}", "{\"Command\":\"Ping\"}", "{not json" })
            {
                Assert.Equal(text, AVCP_DataFormat.ReadReply(text));
            }
        }
    }
}
