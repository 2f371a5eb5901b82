// Stand-in for the billing library's Unibiller, which can't be had here: there is no store behind
// it, so nothing is owned or bought through it; Initialise only reports that it initialised.
using System;

public enum UnibillState
{
  Initialised
}

public static class Unibiller
{
  public static event Action<UnibillState> onBillerReady;

  public static void Initialise() {
    onBillerReady?.Invoke(UnibillState.Initialised);
  }
}
