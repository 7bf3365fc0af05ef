using LitJson;

public class JsonWrapper
{
  public JsonWrapper()
  {
  }

  public static string getNameAndMove(JsonReader reader)
  {
    // On a property name, step to its value first. On any other token, the current value is
    // returned as is.
    if (reader.Token.ToString() == "PropertyName")
    {
      bool flag = reader.Read();
    }
    return reader.Value.ToString();
  }

  public static int getInt(JsonReader reader)
  {
    return int.Parse(JsonWrapper.getNameAndMove(reader));
  }

  public static bool getBool(JsonReader reader)
  {
    string nameAndMove = JsonWrapper.getNameAndMove(reader);
    // "0" is false and "1" is true. Anything else goes to bool.Parse, which throws on text other
    // than true or false.
    return !(nameAndMove == "0") && (nameAndMove == "1" || bool.Parse(nameAndMove));
  }

  public static float getFloat(JsonReader reader)
  {
    // float.Parse uses the current culture's decimal separator.
    return float.Parse(JsonWrapper.getNameAndMove(reader));
  }

  public static long getLong(JsonReader reader)
  {
    return long.Parse(JsonWrapper.getNameAndMove(reader));
  }

  public static bool isArrayEnd(JsonReader reader)
  {
    return reader.Token.ToString() == "ArrayEnd";
  }

  public static bool isArrayStart(JsonReader reader)
  {
    return reader.Token.ToString() == "ArrayStart";
  }

  public static bool isObjectStart(JsonReader reader)
  {
    return reader.Token.ToString() == "ObjectStart";
  }

  public static bool isObjectEnd(JsonReader reader)
  {
    return reader.Token.ToString() == "ObjectEnd";
  }

  /// <summary>
  /// Advances the reader to the next property name and compares only that one. It returns false if
  /// the stream ends first.
  /// </summary>
  public static bool hasData(JsonReader reader, string key)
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

  public static bool isPropertyName(JsonReader reader)
  {
    return reader.Token.ToString() == "PropertyName";
  }

  public static bool isNull(JsonReader reader)
  {
    // Compares against the lower-cased token name.
    return reader.Token.ToString().ToLower() == "null";
  }
}
