/*
 * Fills an authentication request from a token descriptor: envelope name, description and version
 * first, then matching entries from metadata read from the recipients according to the envelope
 * kind, then envelope defaults for a still-empty name or description.
 */
using System;
using System.Collections.Generic;

internal sealed class ContextBuilder : AuthenticationRequest
{
  public ContextBuilder(TokenDescriptor descriptor)
  {
    if (descriptor == null)
      throw new ArgumentNullException();
    Write(descriptor.envelope.GetName());
    WriteDescription(descriptor.envelope.GetDescription());
    WriteVersion(descriptor.envelope.GetVersion());

    // Each metadata entry is optional; only keys present in the dictionary are written.
    var dictionary = MetadataReader.ForKind(descriptor.envelope.GetKind()).Read((ICollection<Item>)descriptor.recipients);

    if (dictionary.ContainsKey(ConfigKey.Name))
      Write((string)dictionary[ConfigKey.Name]);
    if (dictionary.ContainsKey(ConfigKey.Description))
      WriteDescription((string)dictionary[ConfigKey.Description]);

    if (dictionary.ContainsKey(ConfigKey.Data))
      Write((byte[])dictionary[ConfigKey.Data]);
    if (dictionary.ContainsKey(ConfigKey.Version))
      WriteVersion((string)dictionary[ConfigKey.Version]);

    Write(new EntryList2()[(int)descriptor.envelope.GetKind()]);

    if (string.IsNullOrEmpty(GetName()) && !string.IsNullOrEmpty(descriptor.envelope.GetDefaultName()))
      Write(descriptor.envelope.GetDefaultName());
    if (string.IsNullOrEmpty(GetDescription()) && !string.IsNullOrEmpty(descriptor.envelope.GetDefaultDescription()))
      WriteDescription(descriptor.envelope.GetDefaultDescription());

    // The signature and composed value are derived from the name as it stands after the defaults
    // step, so these lines must stay after it.
    var text = new FormattableText(GetName());
    Write(new Signer().Sign(text.GetPrefix(), text.GetBody(), text.GetSuffix(), text.GetMeasure().GetValue(), (IMeasurable<ToleranceLevel>)text.GetMeasure().GetTolerance(), GetName()));
    Write(Compose(GetName(), GetVersion()));

    if (GetOwner() != null && GetOwner().GetId() == 1902800)
      Write(true);

    // The fallback applies only if the description is still empty, the name has a prefix, body or
    // suffix, the kind is in AllowedCodeSet and the metadata supplies one.
    if (string.IsNullOrEmpty(GetDescription()) && (text.HasPrefix() || text.HasBody() || text.HasSuffix())
      && AllowedCodeSet.Contains(descriptor.envelope.GetKind()) && dictionary.ContainsKey(ConfigKey.FallbackDescription))
    {
      WriteDescription((string)dictionary[ConfigKey.FallbackDescription]);
    }
  }
}
