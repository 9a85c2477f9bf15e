internal sealed partial class PipelineStage2 : ValueEquality {
    private readonly AlgorithmId rectification;
    private readonly BoxCollection4 objectDetection;
    private readonly BindingRef modelManager;
    private readonly BoxCollection4 dewarping;
    private readonly BoxCollection4 desmudge;
    private readonly BoxCollection4 barcode;
    /// <summary>
    /// Each Ai flag is true only when its matching collection is an InstanceHolder;
    /// isRectificationAi follows dewarping, not the rectification field.
    /// </summary>
    private readonly bool isRectificationAi;
    private readonly bool isDesmudgeAi;
    private readonly bool isObjectDetectionAi;
    private readonly bool isBarcodeAi;

    // AI 부분 처리만 주입 가능한 생성자
    public PipelineStage2(
        BoxCollection4 objectDetection,
        BindingRef modelManager,
        BoxCollection4 dewarping,
        BoxCollection4 desmudge,
        BoxCollection4 barcode) {
        // objectDetection, modelManager and barcode must be non-null; dewarping and desmudge are
        // not checked here, and a null one leaves its Ai flag false because null is never an
        // InstanceHolder.
        if (objectDetection == null) {
            throw new System.ArgumentNullException(nameof(objectDetection));
        }

        if (modelManager == null) {
            throw new System.ArgumentNullException(nameof(modelManager));
        }

        this.objectDetection = objectDetection;
        this.modelManager = modelManager;
        this.dewarping = dewarping;
        this.desmudge = desmudge;
        this.barcode = barcode ?? throw new System.ArgumentNullException(nameof(barcode));

        // Built only after the null checks, since it calls modelManager.abys() and passes the
        // dewarping, desmudge and barcode stages along.
        this.rectification = CreateRectifier(modelManager.abys(), dewarping, desmudge, barcode);

        // Flags are read from the fields after they are assigned; for example a null or
        // non-InstanceHolder dewarping gives isRectificationAi false.
        this.isRectificationAi = this.dewarping is InstanceHolder;
        this.isDesmudgeAi = this.desmudge is InstanceHolder;
        this.isObjectDetectionAi = this.objectDetection is InstanceHolder;
        this.isBarcodeAi = this.barcode is InstanceHolder;
    }

    // 전체 주입 가능한 생성자
    public PipelineStage2(
        AlgorithmId rectification,
        BoxCollection4 objectDetection,
        BindingRef modelManager,
        BoxCollection4 dewarping,
        BoxCollection4 desmudge,
        BoxCollection4 barcode) {
        // Here the rectifier is injected instead of built from modelManager, so it must be
        // non-null as well; dewarping and desmudge stay unchecked.
        if (rectification == null) {
            throw new System.ArgumentNullException(nameof(rectification));
        }

        if (objectDetection == null) {
            throw new System.ArgumentNullException(nameof(objectDetection));
        }

        if (modelManager == null) {
            throw new System.ArgumentNullException(nameof(modelManager));
        }

        if (barcode == null) {
            throw new System.ArgumentNullException(nameof(barcode));
        }

        this.rectification = rectification;
        this.dewarping = dewarping;
        this.desmudge = desmudge;
        this.objectDetection = objectDetection;
        this.modelManager = modelManager;
        this.barcode = barcode ?? throw new System.ArgumentNullException(nameof(barcode));

        // The injected rectifier plays no part in these flags; isRectificationAi still depends
        // only on whether dewarping is an InstanceHolder.
        this.isRectificationAi = this.dewarping is InstanceHolder;
        this.isDesmudgeAi = this.desmudge is InstanceHolder;
        this.isObjectDetectionAi = this.objectDetection is InstanceHolder;
        this.isBarcodeAi = this.barcode is InstanceHolder;
    }
}
