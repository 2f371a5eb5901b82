/*
 * Each test captures the console, builds one behaviour and runs a single frame, in which
 * Engine.Frame sends Start, then compares the printed lines.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
  [Fact]
  public void InnAppStoreStartPrintsTheBillersState() {
    StringWriter output = new StringWriter();
    Console.SetOut(output);
    Host.Build("InnAppStore");
    Host.Step("wait 1");
    Assert.Equal("Initialised\n", output.ToString());
  }

  [Fact]
  public void RalrivelLogsStoredProgressAndZeroForUnsetKeys() {
    // GetInt reads back 0 for keys the test never sets, which gives the expected "time: 0 / 0".
    PlayerPrefs.DeleteAll();
    PlayerPrefs.SetInt("played9", 3);
    PlayerPrefs.SetInt("currentPoints10", 40);
    PlayerPrefs.SetInt("targetPoints10", 50);
    StringWriter output = new StringWriter();
    Console.SetOut(output);
    Host.Build("Ralrivel");
    Host.Step("wait 1");
    Assert.Equal("played: 3\npoints: 40 / 50\ntime: 0 / 0\n", output.ToString());
  }
}
