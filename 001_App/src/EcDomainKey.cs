using System;
using Org.BouncyCastle.Math;

internal sealed class EcDomainKey : ValueEquality {
    public EcDomainKey(CurveBase curve, DerKeyHolder keyHolder, BigInteger firstValue, BigInteger secondValue, AddressResolver resolver) {
        hashSelector = new HashAlgorithmSelector(curve, resolver);
        this.keyHolder = keyHolder;
        this.firstValue = firstValue;
        this.secondValue = secondValue;
        SubjectInfo subject = curve.__n64eb8cfd30729646e216c9dc();
        // Two subject kinds are accepted. bxwi passes a single value to CurveParameters, while
        // bxwh reads an exponent array. Any other kind throws ArgumentException.
        if (KeyTypeChecker.bxwi(subject)) {
            parameters = new CurveParameters(subject.__n819cdb64555e0eb89e43521c());
        }
        else if (KeyTypeChecker.bxwh(subject)) {
            int[] exponents = ((CurveInfo2)(object)subject).__n2242b39121202df189eef484().__ndc6480bcca3199ba1f35e3a9();
            // Three exponents use indices 2 and 1. Five use 4, 1, 2 and 3. Index 0 is never
            // passed, and any other length throws.
            if (exponents.Length == 3) {
                parameters = new CurveParameters(exponents[2], exponents[1]);
            }
            else if (exponents.Length == 5) {
                parameters = new CurveParameters(exponents[4], exponents[1], exponents[2], exponents[3]);
            }
            else {
                throw new global::System.ArgumentException(global::StringResolver2.tec(-1666489330)); //-1666489330
            }
        }
        else {
            throw new global::System.ArgumentException(global::StringResolver2.tec(-1666488378)); //-1666488378
        }
    }
	private readonly CurveParameters parameters;
	private readonly HashAlgorithmSelector hashSelector;
	private readonly DerKeyHolder keyHolder;
	private readonly BigInteger firstValue;
	private readonly BigInteger secondValue;
}
