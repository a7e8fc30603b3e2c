/// <summary>
/// A wheel slot's reward, winning id and color, quantity, probability, and angle range from
/// startAngle to endAngle.
/// </summary>
public struct mWheelSlot {
    public int rewardType;
    public int winningId;
    public int winningColor;
    public int quantity;
    public float probability;
    public float startAngle;
    public float endAngle; 
}
