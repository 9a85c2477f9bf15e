/*
 * Sets up one of three fixed parameter sets, chosen by a mode number, and derives the packed sizes
 * and block count that depend on it. The constructor first stores the random source, then fills
 * the per-mode integers, then creates the symmetric context and computes the derived sizes. The
 * order matters: the final block count divides by the symmetric context's block size, so that
 * context must exist before the count is computed.
 */
using System;

internal sealed partial class BlockSource
{
    private EntropyRandom random;

    private int k;

    private int l;

    private int eta;

    private int tau;

    private int beta;

    private int gamma1;

    private int gamma2;

    private int omega;

    private int cTildeBytes;

    private int polyVecHPackedBytes;

    private int polyZPackedBytes;

    private int polyW1PackedBytes;

    private int polyEtaPackedBytes;

    private int publicKeyBytes;

    private int signatureBytes;

    private int gamma1Blocks;

    private BufferedContext symmetric;

    /// <summary>
    /// Only modes 2, 3 and 5 are accepted; any other value, including 4, throws ArgumentException
    /// before the symmetric context is created.
    /// </summary>
    internal BlockSource(int mode, EntropyRandom source)
    {
        this.SetRandom(source);
        switch (mode)
        {
            case 2:
                this.SetK(4);
                SetL(4);
                SetEta(2);
                SetTau(39);
                SetBeta(78);
                SetGamma1(131072);
                SetGamma2(95232);
                SetOmega(80);
                SetPolyZPackedBytes(576);
                SetPolyW1PackedBytes(192);
                SetPolyEtaPackedBytes(96);
                SetCTildeBytes(32);
                break;
            case 3:
                this.SetK(6);
                SetL(5);
                SetEta(4);
                SetTau(49);
                SetBeta(196);
                SetGamma1(524288);
                SetGamma2(261888);
                SetOmega(55);
                SetPolyZPackedBytes(640);
                SetPolyW1PackedBytes(128);
                SetPolyEtaPackedBytes(128);
                SetCTildeBytes(48);
                break;
            case 5:
                this.SetK(8);
                SetL(7);
                SetEta(2);
                SetTau(60);
                SetBeta(120);
                SetGamma1(524288);
                SetGamma2(261888);
                SetOmega(75);
                SetPolyZPackedBytes(640);
                SetPolyW1PackedBytes(128);
                SetPolyEtaPackedBytes(96);
                SetCTildeBytes(64);
                break;
            case 4:
            default:
                throw new ArgumentException(StringCache.LookupString(-1644700096) + mode.ToString() + StringCache.LookupString(-1644700048));
        }
        this.SetSymmetric(new BufferedContext());
        // Hint packing takes omega plus k bytes, for example 80 + 4 = 84 in mode 2.
        SetPolyVecHPackedBytes(GetOmega() + GetK());
        // The public key is 32 bytes plus 320 per row of k, for example 32 + 4 * 320 = 1312 in
        // mode 2.
        SetPublicKeyBytes(32 + GetK() * 320);
        // The signature is cTilde plus l packed z polynomials plus the hint bytes, for example 32
        // + 4 * 576 + 84 = 2420 in mode 2.
        SetSignatureBytes(GetCTildeBytes() + GetL() * GetPolyZPackedBytes() + GetPolyVecHPackedBytes());
        // The block count is a ceiling division of the packed z size (576 or 640) by the context's
        // block size. Only these two gamma1 values are handled; any other value throws.
        if (GetGamma1() == 131072)
        {
            SetGamma1Blocks((576 + GetSymmetric().GetBlockBytes() - 1) / GetSymmetric().GetBlockBytes());
            return;
        }
        if (GetGamma1() == 524288)
        {
            SetGamma1Blocks((640 + GetSymmetric().GetBlockBytes() - 1) / GetSymmetric().GetBlockBytes());
            return;
        }
        throw new ArgumentException(StringCache.LookupString(-1644699757));
    }
}
