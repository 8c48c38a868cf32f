/// <summary>
/// Spacing defaults to 14; bushes, trees and palms default to false.
/// </summary>
[System.Serializable]
public class TreeProfile {
  public int spacing = 14;
  public bool bushes, trees, palms;
}
