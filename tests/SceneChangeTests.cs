/*
 * Clicks each scene button class through Program.Click and checks the shared click sound and the
 * scene loaded. Game.New builds the scene basics, which include Audio_source_button_click, so that
 * source is looked up before the click. The clip Click returns must be the clip on that source,
 * and the source must be playing when the click returns.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Job 7: each scene button is its own class
public class SceneChangeTests
{
    [Theory]
    [InlineData(typeof(Load_level_7point5), "Level_7.5")]
    [InlineData(typeof(Load_level_7point6), "Level_7.6")]
    [InlineData(typeof(Load_level_7point7), "Level_7.7")]
    [InlineData(typeof(Load_level_8point1), "Level_8.1")]
    [InlineData(typeof(Load_level_8point2), "Level_8.2")]
    [InlineData(typeof(Load_level_8point3), "Level_8.3")]
    [InlineData(typeof(Load_level_8point4), "Level_8.4")]
    [InlineData(typeof(Load_level_8point5), "Level_8.5")]
    [InlineData(typeof(Load_level_8point6), "Level_8.6")]
    [InlineData(typeof(Load_level_8point7), "Level_8.7")]
    [InlineData(typeof(Load_level_8point8), "Level_8.8")]
    [InlineData(typeof(Load_level_9point1), "Level_9.1")]
    [InlineData(typeof(Load_level_9point2), "Level_9.2")]
    [InlineData(typeof(Load_level_9point3), "Level_9.3")]
    [InlineData(typeof(Load_level_9point4), "Level_9.4")]
    [InlineData(typeof(Load_level_9point5), "Level_9.5")]
    [InlineData(typeof(Load_level_9point6), "level_9.6")]
    [InlineData(typeof(Load_level_9point7), "Level_9.7")]
    [InlineData(typeof(Load_level_9point8), "Level_9.8")]
    [InlineData(typeof(Load_level_9point9), "Level_9.9")]
    [InlineData(typeof(Load_level_Spoint1), "Level_S.1")]
    [InlineData(typeof(Load_level_Spoint2), "Level_S.2")]
    [InlineData(typeof(Load_level_Spoint3), "Level_S.3")]
    [InlineData(typeof(Load_level_Spoint4), "Level_S.4")]
    [InlineData(typeof(Load_level_bronze), "Level_Bronze")]
    [InlineData(typeof(Load_level_gold), "Level_Gold")]
    [InlineData(typeof(Load_level_latent_labyrinth), "Level_latent_labyrinth")]
    [InlineData(typeof(Load_level_select), "Level_select")]
    [InlineData(typeof(Load_level_silver), "Level_Silver")]
    [InlineData(typeof(Load_main_menu), "Title_screen_SCENE_2")]
    [InlineData(typeof(Load_options), "Options")]
    public void AClickPlaysTheClickSoundAndLoadsTheScene(Type button, string scene)
    {
        Game.New();
        AudioSource clickSound = GameObject.Find("Audio_source_button_click").GetComponent<AudioSource>();

        // Click returns the clip it plays, and the assertions compare it with the shared source's
        // clip.
        AudioClip clip = Program.Click(button);

        Assert.Same(clip, clickSound.clip);
        Assert.True(clickSound.isPlaying);
        // GetActiveScene reports the name last passed to LoadScene.
        Assert.Equal(scene, SceneManager.GetActiveScene().name);
    }
}
