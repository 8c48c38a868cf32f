/// <summary>
/// Holds the world type chosen at startup as shared static state.
/// </summary>
public enum WorldType { Forest, Desert }

public class Overlord {
  public static WorldType type;
}
