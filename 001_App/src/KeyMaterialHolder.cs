/*
 * Key material with a flag, an optional label and a context; material must not be null, and each
 * stored array goes through HashHelper2.dwjp.
 */
using System;

#nullable disable

internal sealed class KeyMaterialHolder : Payload4 {
  private readonly byte[] material;
  private readonly bool flag;
  private readonly byte[] label;
  private readonly byte[] context;

  private KeyMaterialHolder(byte[] material, bool flag, byte[] label, byte[] context)
  {
    if (material == null)
      throw new ArgumentNullException(StringResolver2.tec(-1666554990));
    this.material = HashHelper2.dwjp(material);
    this.flag = flag;
    // A null or empty label is stored as null, while a null context becomes an empty array, so
    // only label can be null afterwards.
    this.label = label == null || label.Length == 0 ? (byte[]) null : HashHelper2.dwjp(label);
    this.context = context != null ? HashHelper2.dwjp(context) : new byte[0];
  }
}
