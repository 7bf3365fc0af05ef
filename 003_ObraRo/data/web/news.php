<html><head><title>Privacy policy</title></head><body><h1>Privacy policy</h1><p>The stand-in keeps a guest account, its village and its settings on this machine only.</p></body></html>
