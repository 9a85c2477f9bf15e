/*
 * An evaluator base keeping a metadata reader, plus a batch struct pairing a count with a fresh
 * UintPair list.
 */
using System.Collections.Generic;

class ProviderBase6 : EvaluatorBase {
	protected readonly MetadataReaderBase Source;
	public ProviderBase6(MetadataReaderBase c) {
		Source = c;
	}
	internal struct PendingBatch {
		public int Count;
		public List<UintPair> Items;
		public PendingBatch(int arrLen) {
			Count = arrLen;
			Items = new List<UintPair>();
		}
	}
}
