/*
 * Abstract base record that gives derived records a settable CorrelationId Guid.
 */
namespace dalrimex.Bus.Saga.Contracts;

public abstract record CorrelatedByGuid
{
    public Guid CorrelationId { get; set; }
}
