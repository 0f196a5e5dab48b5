namespace Garnodex.view.reporting {
    
    
    public partial class profitloss {
    }
}
