/*
 * Builds and installs a pipeline stage. The constructor reads the result set from the pipeline,
 * gets a KeyFactory2 and an optional Pairing through KeyAliasTable, then picks ChainedStage or
 * SingleStage depending on whether Setting09 matches the wrapped identifier from the options. The
 * chosen stage is chained via dxrv().amlr(...) and the result replaces inner. Failures during that
 * build are rethrown as KeyLoadException.
 */
using System;
using System.Collections.Generic;

#nullable disable

internal sealed class PipelineStage3 {
  private int firstIndex;
  private int secondIndex;
  private int thirdIndex;
  private bool completed;
  private TaggedPayload payload;
  private ObjectIdentifier identifier;
  private IMatchFinder<ResultSet> resultFinder;
  private IMatchFinder<CertificateDetails> certificateFinder;
  private IMatchFinder<CachedSource> sourceFinder;
  private Dictionary<ObjectIdentifier, IMatchFinder<ValueEquality>> finders;
  private PipelineInner inner;
  private PipelineContext context;

  public PipelineStage3(PipelineInner pipeline, PipelineOptions options, ObjectIdentifier identifier, bool paired)
  {
    // All three indexes start at -1 rather than the default 0.
    this.firstIndex = -1;
    this.secondIndex = -1;
    this.thirdIndex = -1;
    this.finders = new Dictionary<ObjectIdentifier, IMatchFinder<ValueEquality>>();
    this.inner = pipeline;
    this.identifier = identifier;
    // A null result set throws ArgumentException; this and the cast and identifier lookups below
    // run before the try, so their exceptions reach the caller unwrapped.
    ResultSet results = pipeline.cuia() ?? throw new ArgumentException(StringResolver2.tec(-1666626731));
    ArgumentValidator.xos(results);
    WrappedBox wrapped = (WrappedBox) options.__nef28b9fd2a15a5085ea3bb15();
    ObjectIdentifier wrappedId = wrapped.__n16718c7c6f41a875eadc523e();
    try
    {
      KeyFactory2 factory = KeyFactory2.dqpp(KeyAliasTable.dnhh(options, results.__n2ac65d3effb13cc7897e7fa1()));
      // A Pairing is built only when paired is true; otherwise null goes to whichever stage is
      // made.
      Pairing pairing = paired ? KeyAliasTable.dnhh(results) : (Pairing) null;
      PipelineStageBase stage;
      // On a Setting09 match the factory and pairing go into a KeyedBox for ChainedStage;
      // otherwise a fresh WrappedBox from the identifier feeds a ChainedReader in SingleStage.
      if (SettingKeys.Setting09.bmih((Asn1Container) wrappedId))
      {
        stage = new PipelineStage3.ChainedStage(pipeline, new KeyedBox((ByteBlob2) factory, pairing));
      }
      else
      {
        wrapped = new WrappedBox(wrappedId);
        stage = new PipelineStage3.SingleStage(pipeline, new ChainedReader(wrapped, (ByteBlob2) factory, pairing));
      }
      // inner is replaced only if the chain builds; if anything in the try throws, inner keeps the
      // pipeline assigned earlier and the caller sees a KeyLoadException wrapping the cause.
      this.inner = pipeline.dxrv().amlr(stage).amlr(pipeline.dxrw(), pipeline.cuia());
    }
    catch (Exception ex)
    {
      throw new KeyLoadException(StringResolver2.tec(-1666626797), ex);
    }
  }

  private sealed class SingleStage : PipelineStageBase {
    private readonly PipelineInner pipeline;
    private readonly ChainedReader reader;

    internal SingleStage(PipelineInner pipeline, ChainedReader reader)
    {
      this.pipeline = pipeline;
      this.reader = reader;
    }
  }

  private sealed class ChainedStage : PipelineStageBase {
    private readonly PipelineInner pipeline;
    private readonly KeyedBox box;

    internal ChainedStage(PipelineInner pipeline, KeyedBox box)
    {
      this.pipeline = pipeline;
      this.box = box;
    }
  }
}
