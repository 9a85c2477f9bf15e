/*
 * Groups a filter and two services into one ValueEquality object; nothing is null-checked, so any
 * of the three may be null.
 */
#nullable disable

internal sealed class ServiceBundle : ValueEquality {
  private readonly CompositeFilter2 filter;
  private readonly SecondServiceType secondService;
  private readonly ThirdServiceType thirdService;

  public ServiceBundle(CompositeFilter2 filter, SecondServiceType secondService, ThirdServiceType thirdService)
  {
    this.filter = filter;
    this.secondService = secondService;
    this.thirdService = thirdService;
  }
}
