/*
 * Types a name, saves it with the input button and starts the game. The input button stays
 * disabled until a name is typed. Saving sets Name_end, parks the input at x 10000 and shows the
 * start button at x 0. The main level loads between 140 and 160 frames after the start click.
 */
using UnityEngine;
using Xunit;

public class NameEntryTest : HostTest
{
    [Fact]
    public void A_typed_name_is_saved_and_the_start_button_loads_main_after_three_seconds()
    {
        Run("add inputName_input", "add inputName_start", "frames 1");
        Assert.False(Part<UIButton>("inputName_input").isEnabled);

        Run("type inputName_input.input_Name Alice", "frames 1");
        Assert.True(Part<UIButton>("inputName_input").isEnabled);

        Run("click inputName_input", "frames 1");
        Assert.Equal("Alice", PlayerPrefs.GetString("Name"));
        Assert.Equal(1, inputName_start.Name_end);
        Assert.Equal(10000, Part<Transform>("inputName_start.input_Name").position.x);
        Assert.Equal(0, Part<Transform>("inputName_start.button_start").position.x);

        Assert.DoesNotContain("load level", Run("click inputName_start", "frames 140"));
        Assert.Contains("load level main", Run("frames 20"));
    }
}
