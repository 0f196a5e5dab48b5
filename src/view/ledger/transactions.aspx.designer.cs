namespace Garnodex.view.ledger {
    
    
    public partial class transactions {
    }
}
