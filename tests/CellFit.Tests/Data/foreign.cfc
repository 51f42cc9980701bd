Hello,world
not,a,filtration,file
