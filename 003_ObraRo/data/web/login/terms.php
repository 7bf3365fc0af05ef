<html><head><title>Privacy</title></head><body><h1>Personal information</h1><p>Nothing leaves this machine.</p></body></html>
