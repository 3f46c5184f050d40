/*
 * Checks PlayerPrefsSafe and SafeInt. Values written in one start read back in the next, and a
 * missing or deleted key gives the default passed in.
 */
using googleDino;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class SavedValues
    {
        [Fact]
        public void J18_SafeValuesReadBackAcrossStartsAndEditsReadAsTheDefault()
        {
            Launch launch = new Launch(() =>
            {
                PlayerPrefsSafe.SetInt("donuts", 12);
                PlayerPrefsSafe.SetFloat("speed", 2.5f);
                PlayerPrefsSafe.SetInt("edited", 7);
                PlayerPrefsSafe.SetInt("gone", 3);
            });
            Assert.Equal(12, PlayerPrefsSafe.GetInt("donuts"));
            Assert.Equal(2.5f, PlayerPrefsSafe.GetFloat("speed"));
            Assert.Equal(-1, PlayerPrefsSafe.GetInt("missing", -1));
            Assert.False(PlayerPrefsSafe.HasKey("missing"));

            // Writing the hash of "_edited" with plain PlayerPrefs makes the value read as 0 and
            // absent.
            PlayerPrefs.SetInt(PlayerPrefsSafe.StringHash("_edited"), 1);
            Assert.Equal(0, PlayerPrefsSafe.GetInt("edited"));
            Assert.False(PlayerPrefsSafe.HasKey("edited"));

            Assert.True(PlayerPrefsSafe.HasKey("gone"));
            PlayerPrefsSafe.DeleteKey("gone");
            Assert.False(PlayerPrefsSafe.HasKey("gone"));
            Assert.Equal(5, PlayerPrefsSafe.GetInt("gone", 5));

            // SafeInt converts to and from int, prints as its number and equals by value, but not
            // null.
            SafeInt kept = 41;
            Assert.Equal(41, (int)kept);
            Assert.Equal("41", kept.ToString());
            Assert.True(kept.Equals((SafeInt)41));
            Assert.False(kept.Equals(null));
        }
    }
}
