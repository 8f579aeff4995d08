/*
 * Checks that Attachment.WriteToFolder writes a plainly named file into the target folder but
 * refuses a name that climbs out of it.
 */
using System.IO;
using Xunit;

namespace Galrono.Licensing.ServiceModel.Tests
{
    public class AttachmentTests
    {
        [Fact]
        public void WriteToFolderSavesInsideTheFolderOnly()
        {
            // The target folder sits inside its own temp parent. An escaped "../outside.txt" would
            // therefore land in that parent, where the test can look for it and the final delete
            // removes it.
            string parent = Directory.CreateTempSubdirectory().FullName;
            string folder = Directory.CreateDirectory(Path.Combine(parent, "inside")).FullName;
            try
            {
                Assert.True(new Attachment("licence.txt", new byte[] { 7, 8 }).WriteToFolder(folder));
                Assert.Equal(new byte[] { 7, 8 }, File.ReadAllBytes(Path.Combine(folder, "licence.txt")));

                // The name leads one level up. WriteToFolder must return false and leave no file
                // in the parent.
                Assert.False(new Attachment("../outside.txt", new byte[] { 9 }).WriteToFolder(folder));
                Assert.False(File.Exists(Path.Combine(parent, "outside.txt")));
            }
            finally
            {
                Directory.Delete(parent, true);
            }
        }
    }
}
