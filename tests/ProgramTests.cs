/*
 * Runs Program.Main on scripted input lines and checks the status lines it prints. Sounds print
 * their own line ahead of that frame's status line, which shifts the indexes of later lines.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ProgramTests
{
  // Called to play the lines as frames through the example; returns what it printed.
  private static string[] Play(params string[] lines)
  {
    // The scene list is static, so objects left from an earlier test would otherwise get every
    // message.
    GameObject.Scene.Clear();
    var output = new StringWriter();
    // The trailing newline makes a final empty line count as a frame.
    Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
    Console.SetOut(output);
    Program.Main();
    return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
  }

  [Fact]
  public void KeysToggleLightsDecalsAndEffects()
  {
    var lines = Play("1 3", "2", "1 e");
    Assert.StartsWith("lights False, decals True, effects False,", lines[0]);
    Assert.StartsWith("lights False, decals False, effects False,", lines[1]);
    Assert.Equal("lights True, decals False, effects False, battery False, door -5.00, pickup True, \"\"", lines[2]);
  }

  [Fact]
  public void BatteryLightsTurnOnOnceWithE()
  {
    // Five frames print six lines, because "plays switch" comes before the third frame's status.
    var lines = Play("e", "lights", "lights e", "lights e", "");
    Assert.Contains("battery False", lines[0]);
    Assert.EndsWith("\"Press E to enable\"", lines[1]);
    Assert.Equal("plays switch", lines[2]);
    Assert.Contains("battery True", lines[4]);
    Assert.EndsWith("\"\"", lines[5]);
    Assert.Equal(6, lines.Length);
  }

  [Fact]
  public void DoorOpensWithEAndSlidesToItsStop()
  {
    // Eighteen frames plus the door sound give nineteen lines. The last two show the same
    // position, so the door has stopped.
    var lines = Play(new[] { "door", "door e" }.Concat(Enumerable.Repeat("", 16)).ToArray());
    Assert.EndsWith("door -5.00, pickup True, \"Press E to open door\"", lines[0]);
    Assert.Equal("plays door", lines[1]);
    Assert.EndsWith("door -4.93, pickup True, \"\"", lines[3]);
    Assert.Contains("door -3.95", lines[17]);
    Assert.Contains("door -3.95", lines[18]);
  }

  [Fact]
  public void PickupIsGoneAfterThePlayerTouchesIt()
  {
    // The pickup touched in the second frame is already reported as gone in that frame's line.
    var lines = Play("", "pickup");
    Assert.Contains("pickup True", lines[0]);
    Assert.Contains("pickup False", lines[1]);
  }
}
