/*
 * Represents a point on the curve given by an ElementPairBase, built either from two field
 * elements or from none. Add checks that both points share a curve by value, then AddPoint handles
 * the identity cases. It defers to Double when both coordinates match and returns the curve's
 * __n867f4b3cd756c59f992664b5 when only x matches. Otherwise it builds the result from a slope
 * computed from both points' coordinates. Negate and Double make the same early returns before
 * doing their field arithmetic.
 */
using System;

internal sealed class CurvePoint : PointBase
{
	public CurvePoint(ElementPairBase curve, Element x, Element y) : this(curve, x, y, false)
	{
	}
	public CurvePoint(ElementPairBase curve, Element x, Element y, bool compressed) : base(curve, x, y, compressed)
	{
		// A point must have both coordinates or neither, so a single null one is rejected.
		if ((x != null && y == null) || (x == null && y != null))
		{
			throw new ArgumentException(Strings.act(-1212928878));
		}
		if (x != null)
		{
			FieldElement.azi(this.aep, this.aeq);
			FieldElement.azi(this.aep, this.aen.GetFirst());
		}
	}
	/// <summary>
	/// Returns false whenever bso().__n01e6c90f92ec0ce2cc115243().btt() is zero, the same condition
	/// Double uses to return early.
	/// </summary>
	protected internal override bool __ne39d95fefaba6c034b79a89d()
	{
		return this.bso().__n01e6c90f92ec0ce2cc115243().btt() != 0 && this.aet().__n50819ae1a73e053883ee3f53(this.bso().__n92efdd44c3720f0b9d5da735()).__n01e6c90f92ec0ce2cc115243().bto(0);
	}
	public override Point Add(Point other)
	{
		// A Point of another subclass passes this check but then fails the cast with
		// InvalidCastException.
		CurvePoint.EnsureSameCurve(this, other);
		return this.AddPoint((CurvePoint)other);
	}
	internal CurvePoint AddPoint(CurvePoint other)
	{
		if (this.bsn())
		{
			return other;
		}
		if (other.bsn())
		{
			return this;
		}
		FieldElement otherX = (FieldElement)other.bso();
		FieldElement otherY = (FieldElement)other.aet();
		// Equal x with equal y means doubling, while equal x with a different y returns the
		// curve's __n867f4b3cd756c59f992664b5 value, the same one Double returns when its test on
		// aep gives zero.
		if (this.aep.Equals(otherX))
		{
			if (this.aeq.Equals(otherY))
			{
				return (CurvePoint)this.Double();
			}
			return (CurvePoint)this.aen.__n867f4b3cd756c59f992664b5();
		}
		Element sumX = this.aep.__nb6c07105b43fe1678e3fa02a(otherX);
		FieldElement slope = (FieldElement)this.aeq.__nb6c07105b43fe1678e3fa02a(otherY).__naf0b7f61f4f6d6e9e02b77f6(sumX);
		FieldElement newX = (FieldElement)slope.__n87ae0ad9702efb17881d46ac().__nb6c07105b43fe1678e3fa02a(slope).__nb6c07105b43fe1678e3fa02a(sumX).__nb6c07105b43fe1678e3fa02a(this.aen.GetFirst());
		// The result carries this point's aeo flag, whatever the other point's flag is.
		return new CurvePoint(this.aen, newX, slope.__n50819ae1a73e053883ee3f53(this.aep.__nb6c07105b43fe1678e3fa02a(newX)).__nb6c07105b43fe1678e3fa02a(newX).__nb6c07105b43fe1678e3fa02a(this.aeq), this.aeo);
	}
	private static void EnsureSameCurve(Point first, Point second)
	{
		// ElementPairBase.Equals compares both stored elements, so two separately built curves
		// with equal parts count as the same curve.
		if (!first.aen.Equals(second.aen))
		{
			throw new ArgumentException(Strings.act(-1212928862));
		}
	}
	public override Point Negate()
	{
		if (this.bsn())
		{
			return this;
		}
		return new CurvePoint(this.aen, this.aep, this.aep.__nb6c07105b43fe1678e3fa02a(this.aeq), this.aeo);
	}
	public override Point Double()
	{
		if (this.bsn())
		{
			return this;
		}
		if (this.aep.__n01e6c90f92ec0ce2cc115243().btt() == 0)
		{
			return this.aen.__n867f4b3cd756c59f992664b5();
		}
		FieldElement slope = (FieldElement)this.aep.__nb6c07105b43fe1678e3fa02a(this.aeq.__naf0b7f61f4f6d6e9e02b77f6(this.aep));
		FieldElement newX = (FieldElement)slope.__n87ae0ad9702efb17881d46ac().__nb6c07105b43fe1678e3fa02a(slope).__nb6c07105b43fe1678e3fa02a(this.aen.GetFirst());
		Element one = this.aen.GetConstant(Encoding.ake);
		return new CurvePoint(this.aen, newX, this.aep.__n87ae0ad9702efb17881d46ac().__nb6c07105b43fe1678e3fa02a(newX.__n50819ae1a73e053883ee3f53(slope.__nb6c07105b43fe1678e3fa02a(one))), this.aeo);
	}
}
