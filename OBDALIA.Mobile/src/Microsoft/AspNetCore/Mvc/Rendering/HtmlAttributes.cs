using System;
using System.Collections.Generic;
using System.Linq;
using OBDALIA.Mobile.Code.Attributes;

namespace Microsoft.AspNetCore.Mvc.Rendering
{
  /// <summary>
  /// Collects HTML attributes by name; setting an existing name appends to it instead of replacing
  /// it.
  /// </summary>
  [ConvertToTypescript]
  public class Attributes
  {

    private readonly Dictionary<string, string> data = new Dictionary<string, string>();

    public Attributes() { }

    /// <summary>
    /// Reading an unknown key gives null rather than throwing.
    /// </summary>
    public string this[string key]
    {
      get
      {
        if (!ContainsKey(key))
        {
          return null;
        }

        return data[key];
      }

      set
      {
        // A second value for the same key is joined with a space, so "class" set to "a" then "b"
        // reads "a b".
        if (ContainsKey(key))
        {
          data[key] += " " + value;
        }
        else
        {
          data.Add(key, value);
        }
      }
    }

    /// <summary>
    /// Keys and Values are returned as fresh arrays, so changing them does not touch the stored
    /// data.
    /// </summary>
    public string[] Keys => data.Keys.ToArray();

    public string[] Values => data.Values.ToArray();

    public Attributes Add(string key, string value)
    {
      this[key] = value;

      return this;
    }

    /// <summary>
    /// Merges by appending, so keys present in both end up with both values joined by a space.
    /// </summary>
    public Attributes Add(Attributes attributes)
    {
      foreach (var key in attributes.Keys)
      {
        Add(key, attributes[key]);
      }

      return this;
    }

    public bool ContainsKey(string key)
    {
      return data.ContainsKey(key);
    }
  }

  /// <summary>
  /// Describes one rendered button; each new instance gets its own id and always carries the "btn"
  /// class.
  /// </summary>
  [System.Serializable]
  [ConvertToTypescript]
  public class ButtonModel
  {
    /// <summary>
    /// Shared by all instances and counted up atomically, so ids made on parallel threads differ.
    /// </summary>
    private static long LastId = 0;
    private List<string> classes;

    public ButtonModel()
    {
      // Ids count up per process, e.g. the third button built reads "btn-3".
      this.Id = $"btn-{System.Threading.Interlocked.Increment(ref LastId)}";
      this.ShowText = true;
      this.ActionType = ButtonType.Button;
      this.Attributes = new Attributes();
      this.Classes = new List<string> { "btn" };
      this.MainType = ButtonMainType.Primary;
    }

    /// <summary>
    /// Attributes and Classes are copied into new instances, so changing the copy leaves the
    /// source as it is. The copy also keeps the same Id as the source.
    /// </summary>
    public ButtonModel Copy()
    {
      return new ButtonModel
      {
        MainType = this.MainType,
        Icon = this.Icon,
        ActionType = this.ActionType,
        Href = this.Href,
        ShowText = this.ShowText,
        IsDisabled = this.IsDisabled,
        TranslateCode = this.TranslateCode,
        TranslateTextFallback = this.TranslateTextFallback,
        Id = this.Id,
        Attributes = new Attributes().Add(this.Attributes),
        Classes = new List<string>(this.Classes),

        UseBlock = this.UseBlock,
        OnClick = this.OnClick,
        Dismiss = this.Dismiss
      };
    }

    public ButtonMainType? MainType { get; set; }

    public string Icon { get; set; }

    public ButtonType? ActionType { get; set; }

    public string Href { get; set; }

    public bool? ShowText { get; set; }

    public bool? IsDisabled { get; set; }

    //Der Übersetzungscode mit dem die Buttonübersetzung aus dem von TranslationBuilder
    //erstellten String ausgelesen wird.
    public long? TranslateCode { get; set; }

    //Der Text, der in dem Button angezeigt wird, falls anhand des Index kein Übersetzter
    //Text aus dem von TranslationBuilder erstellten String ausgelesen werden kann.
    public string TranslateTextFallback { get; set; }

    public string Id { get; set; }

    /// <summary>
    /// Exported as plain key and value arrays, matching the Keys and Values members.
    /// </summary>
    [Reinforced.Typings.Attributes.TsPropertyAttribute(Type = "{ Keys: string[]; Values: string[]; }")]
    public Attributes Attributes { get; set; }

    public List<string> Classes
    {
      get => this.classes;
      // Assigning null throws here, and the given list itself gets "btn" added, so the caller sees
      // that change.
      set
      {
        if (!value.Contains("btn"))
        {
          value.Add("btn");
        }
        this.classes = value;
      }
    }

    public bool? UseBlock { get; set; }

    public string OnClick { get; set; }

    public string Dismiss { get; set; }
  }
}
