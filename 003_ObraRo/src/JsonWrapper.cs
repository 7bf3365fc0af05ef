using LitJson;

public class JsonWrapper
{
  public JsonWrapper()
  {
  }

  public static string GetString(JsonReader reader)
  {
    // On a property name, step to its value first. On any other token, the current value is
    // returned as is; a number is written with a point, whatever the device's culture.
    if (reader.Token.ToString() == "PropertyName")
    {
      bool flag = reader.Read();
    }
    return ((System.IConvertible)reader.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
  }

  public static int GetInteger(JsonReader reader)
  {
    return int.Parse(JsonWrapper.GetString(reader));
  }

  public static bool GetBoolean(JsonReader reader)
  {
    string nameAndMove = JsonWrapper.GetString(reader);
    // "0" is false and "1" is true. Anything else goes to bool.Parse, which throws on text other
    // than true or false.
    return !(nameAndMove == "0") && (nameAndMove == "1" || bool.Parse(nameAndMove));
  }

  public static float getFloat(JsonReader reader)
  {
    // The data's decimal separator is a point, whatever the device's culture.
    return float.Parse(JsonWrapper.GetString(reader), System.Globalization.CultureInfo.InvariantCulture);
  }

  public static long getLong(JsonReader reader)
  {
    return long.Parse(JsonWrapper.GetString(reader));
  }

  public static bool IsArrayEnd(JsonReader reader)
  {
    return reader.Token.ToString() == "ArrayEnd";
  }

  public static bool IsArrayStart(JsonReader reader)
  {
    return reader.Token.ToString() == "ArrayStart";
  }

  public static bool IsObjectStart(JsonReader reader)
  {
    return reader.Token.ToString() == "ObjectStart";
  }

  public static bool IsObjectEnd(JsonReader reader)
  {
    return reader.Token.ToString() == "ObjectEnd";
  }

  /// <summary>
  /// Advances the reader to the next property name and compares only that one. It returns false if
  /// the stream ends first.
  /// </summary>
  public static bool IsPropertyName(JsonReader reader, string key)
  {
    bool flag;
    do
    {
      if (reader.Token.ToString() == "PropertyName")
        return reader.Value.ToString() == key;
      flag = reader.Read();
    }
    while (flag);
    return false;
  }

  public static bool IsPropertyName(JsonReader reader)
  {
    return reader.Token.ToString() == "PropertyName";
  }

  // The other names callers use for the readers below.
  public static bool IsObject(JsonReader reader) { return IsObjectStart(reader); }
  public static bool IsObjectPropertyString(JsonReader reader, string key) { return IsPropertyName(reader, key); }
  public static bool IsPropertyExist(JsonReader reader, string key) { return IsPropertyName(reader, key); }
  public static string GetStringFromObject(JsonReader reader) { return GetString(reader); }
  public static string ValueAsString(JsonReader reader) { return GetString(reader); }
  public static int ValueAsInt(JsonReader reader) { return GetInteger(reader); }

  public static bool isNull(JsonReader reader)
  {
    // Compares against the lower-cased token name.
    return reader.Token.ToString().ToLower() == "null";
  }
}
